/*
 * Lists the supported detector models, each with its display text in a Description attribute.
 */
using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common
{
    public enum BrukerDetectorType
    {
        [Description("XFlash 5030")] XFlash5030,
        [Description("XFlash 6 Series")] XFlash6Series,
        [Description("XFlash 7 Series")] XFlash7Series
    }
}
