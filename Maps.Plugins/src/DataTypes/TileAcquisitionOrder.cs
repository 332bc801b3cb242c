/*
 * Names the four orders in which TileAcquisitionOrderCalculator can walk a tile grid; each member
 * carries a Description attribute string.
 */
using System.ComponentModel;

namespace Maps.Plugins.DataTypes
{
    public enum TileAcquisitionOrder
    {
        [Description("Enum_TileAcquisitionOrder_Raster")]
        Raster,
        [Description("Enum_TileAcquisitionOrder_Serpentine")]
        Serpentine,
        [Description("Enum_TileAcquisitionOrder_SpiralOut")]
        SpiralOut,
        [Description("Enum_TileAcquisitionOrder_SpiralIn")]
        SpiralIn
    }
}
