/*
 * Lists the scan aspect ratios; OneByOne is an alias that shares EightBySeven's underlying value.
 */
using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common
{
    public enum BrukerScanAspectRatio
    {
        [Description("Enum_BrukerScanAspectRatio_8x7")] EightBySeven,
        [Description("Enum_BrukerScanAspectRatio_3x2")] ThreeByTwo,
        OneByOne = EightBySeven
    }
}
