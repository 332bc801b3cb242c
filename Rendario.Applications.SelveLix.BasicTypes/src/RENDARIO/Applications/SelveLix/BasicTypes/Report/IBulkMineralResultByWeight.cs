using Welteren.Report;
using Welteren.Utils.Common.Collections;
using System.Xml.Serialization;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Newtonsoft.Json;

namespace Rendario.Applications.SelveLix.BasicTypes.Report
{
    /// <summary>
    /// Class that holds BulkMineralResult accounting for mineral weight calculations.
    /// </summary>
    public abstract class IBulkMineralResultByWeight : IBulkMineralResult
    {
        /// <summary>
        /// A reference to the mineral database that describes the materials in the system.
        /// </summary>
        public abstract IMineralDatabase MineralDatabase { get; }
    }
}
