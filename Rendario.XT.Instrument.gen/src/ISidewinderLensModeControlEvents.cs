/*
 * Declares the dispatch event sink for lens-mode control together with one handler delegate per
 * sink method. The server raises each event through IDispatch by its DispId, so the declaration
 * order here, which differs from the id order, has no effect, but changing an id would route an
 * event to the wrong method. Mode changes arrive as enSidewinderLensMode values, controllable and
 * abortable flags as booleans, and failures as an HRESULT in OnError.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISidewinderLensModeControlEvents_OnAbortableChangedEventHandler([In] bool Value);

    [ComVisible(false)]
    public delegate void ISidewinderLensModeControlEvents_OnControllableChangedEventHandler([In] bool Value);

    /// <summary>
    /// UnmanagedType.Error marshals the int as an HRESULT, so Error holds the raw status code,
    /// which is negative for a failure.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISidewinderLensModeControlEvents_OnErrorEventHandler([MarshalAs(UnmanagedType.Error), In] int Error);

    [ComVisible(false)]
    public delegate void ISidewinderLensModeControlEvents_OnFinishedEventHandler();

    [ComVisible(false)]
    public delegate void ISidewinderLensModeControlEvents_OnStateAllowedChangedEventHandler([In] enSidewinderLensMode State);

    [ComVisible(false)]
    public delegate void ISidewinderLensModeControlEvents_OnStateDisallowedChangedEventHandler([In] enSidewinderLensMode State);

    [ComVisible(false)]
    public delegate void ISidewinderLensModeControlEvents_OnTargetValueChangedEventHandler([In] enSidewinderLensMode State);

    [ComVisible(false)]
    public delegate void ISidewinderLensModeControlEvents_OnValueChangedEventHandler([In] enSidewinderLensMode State);

    /// <summary>
    /// The double underscore comes from joining the interface name to the method name
    /// _OnSynchronizedChanged; unlike the other change flags, Value is an int rather than a bool.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISidewinderLensModeControlEvents__OnSynchronizedChangedEventHandler([In] int Value);

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("EA3DFE8C-6E42-4B4A-9B5D-0DE39B83EB91"), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ISidewinderLensModeControlEvents
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void OnValueChanged([In] enSidewinderLensMode State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void OnTargetValueChanged([In] enSidewinderLensMode State);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void OnFinished();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnControllableChanged([In] bool Value);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void OnAbortableChanged([In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void OnStateAllowedChanged([In] enSidewinderLensMode State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void OnStateDisallowedChanged([In] enSidewinderLensMode State);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([MarshalAs(UnmanagedType.Error), In] int Error);
        /// <summary>
        /// DispId 1 belongs to this underscored member; treat Value as an integer, not as a boolean
        /// flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void _OnSynchronizedChanged([In] int Value);
    }
}
