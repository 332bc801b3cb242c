/*
 * Integer X, Y and Z values attached to an acquisition.
 */
namespace Maps.Plugin.Velox.Manager.Interfaces
{
    public interface IVeloxAcquisitionParameters
    {
        int X { get; set; }

        int Y { get; set; }

        int Z { get; set; }
    }
}
