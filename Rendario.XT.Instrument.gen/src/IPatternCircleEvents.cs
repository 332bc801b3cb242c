/*
 * Declares a dispatch-only event interface for circle patterns that reports an HRESULT error or a
 * new enPatternState. Its DispIds and parameters match IPatternBitmapEvents, but no delegate types
 * are declared here.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("8672B76C-CDC1-4810-9D69-D21BC6CDB5B6")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IPatternCircleEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnError([In, MarshalAs(UnmanagedType.Error)] int Error);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnStateChanged([In] enPatternState State);
    }
}
