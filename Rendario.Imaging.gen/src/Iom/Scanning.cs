using System.Runtime.InteropServices;

namespace Rendario.Imaging.gen.Scanning
{
    /// <summary>
    /// A scan pattern, for example a raster or a spot, as the scan and its tasks take it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPattern
    {
    }

    /// <summary>
    /// The raster alignments of one scan direction. Its callers pass it on as a type only.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface RasterAlignments
    {
    }
}
