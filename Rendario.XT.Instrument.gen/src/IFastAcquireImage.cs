/*
 * Declares a vtable-bound COM interface that acquires images from an array of data sources, either
 * whole or within areas given by a second parameter object, and returns images along with
 * mementos.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;
using Rendario.XT.Imaging.gen;
using Rendario.Imaging.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("788D4BE7-4E8A-49D0-89E1-04CFC7CF2C46")]
    [ComImport()]
    public interface IFastAcquireImage
    {
        /// <summary>
        /// The object arrays cross the boundary as SAFEARRAYs of VARIANTs; the two out arrays come
        /// back from the callee as new managed arrays.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AcquireImages([In] object[] inDataSources, [In] FastAcquireImageParameters parameters, [Out] out object[] images, [Out] out object[] mementos);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AcquireImageAreas([In] object[] inDataSources, [In] FastAcquireImageParameters imageParameters, [In] FastAcquireImageAreaParameters areaParameters, [Out] out object[] images, [Out] out object[] mementos);
    }
}
