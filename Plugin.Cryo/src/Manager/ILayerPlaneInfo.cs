/*
 * A settable plane description for a layer: its index, its spacing as a Length and its image layer
 * name.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Plugin.Cryo.Manager
{
    public interface ILayerPlaneInfo
    {
        int PlaneIndex { get; set; }
        Length PlaneSpacing { get; set; }
        string ImageLayerName { get; set; }
    }
}
