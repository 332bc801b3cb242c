/*
 * Declares a dispatch-only event interface for bitmap patterns with two callbacks. OnError passes
 * an error marshalled as an HRESULT, and OnStateChanged passes the new enPatternState. It also
 * declares one delegate type per callback.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("381496AC-59CD-42A7-88EA-4FFC4E9895A1")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IPatternBitmapEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnError([In, MarshalAs(UnmanagedType.Error)] int Error);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnStateChanged([In] enPatternState State);
    }

    /// <summary>
    /// Error is marshalled as UnmanagedType.Error, so a handler receives the HRESULT as an int.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPatternBitmapEvents_OnErrorEventHandler([In, MarshalAs(UnmanagedType.Error)] int Error);
    /// <summary>
    /// Hidden from COM; matches OnStateChanged with a single enPatternState argument.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPatternBitmapEvents_OnStateChangedEventHandler([In] enPatternState State);
}
