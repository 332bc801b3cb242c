/*
 * Groups progress items with status messages; both lists start null.
 */
using System.Collections.Generic;

namespace MLWS.Models
{
    public class ProgressData
    {
        public List<ProgressItem> ProgressList { get; set; }

        public List<string> StatusMessages { get; set; }
    }
}
