/*
 * Lists the scanning strategies; Gridded is an alias with Grid's underlying value.
 */
using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common
{
    public enum ScanningStrategy
    {
        [Description("Enum_ScanningStrategy_Grid")] Grid,
        [Description("Enum_ScanningStrategy_Centroid")] Centroid,
        Gridded = Grid
    }
}
