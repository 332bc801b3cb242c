using System.Runtime.InteropServices;

namespace Rendario.Imaging.gen
{
    /// <summary>
    /// A raw image as the acquisition servers hand it, for example a reference image for a camera.
    /// Its callers pass it on as a type only.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRawImage
    {
    }
}

namespace Rendario.Imaging.gen.Pipeline
{
    /// <summary>
    /// The image pipeline output of a detector or camera context, from which a client takes the
    /// acquired images.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPipelineSource
    {
    }
}
