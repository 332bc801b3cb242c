/*
 * Declares the dispatch event interface for lens mode changes, plus one delegate per event for
 * managed handlers. Each event is matched by its DispId, so those numbers must remain as the event
 * source sends them, while method order is irrelevant. Each delegate repeats its event's parameter
 * list exactly, so any change has to be made to both.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// FDispatchable together with InterfaceIsIDispatch means calls come only through
    /// IDispatch::Invoke, keyed by DispId.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("532216D8-C730-43F6-936C-D127C7B924A8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface IElectronBeamLensModeControlEvents
    {
        /// <summary>
        /// Current and target value events both pass an enELensMode and are told apart only by
        /// DispIds 4 and 5.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnValueChanged([In] enELensMode State);
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([In] enELensMode State);
        [DispId(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnFinished();
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnControllableChanged([In] bool Value);
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAbortableChanged([In] bool Value);
        /// <summary>
        /// Allowed and disallowed events each deliver one enELensMode per call.
        /// </summary>
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnStateAllowedChanged([In] enELensMode State);
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnStateDisallowedChanged([In] enELensMode State);
        /// <summary>
        /// The error is marshaled from UnmanagedType.Error into a plain int handed to the handler,
        /// so nothing is thrown.
        /// </summary>
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnError([In] [MarshalAs(UnmanagedType.Error)] int Error);
        /// <summary>
        /// DispId 1 delivers an int, unlike the bool-valued flag events.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged([In] int Value);
    }

    /// <summary>
    /// These delegates are ComVisible(false), so COM never sees them; they type the managed
    /// handlers only.
    /// </summary>
    [ComVisible(false)]
    public delegate void IElectronBeamLensModeControlEvents_OnAbortableChangedEventHandler([In] bool Value);
    [ComVisible(false)]
    public delegate void IElectronBeamLensModeControlEvents_OnControllableChangedEventHandler([In] bool Value);
    [ComVisible(false)]
    public delegate void IElectronBeamLensModeControlEvents_OnErrorEventHandler([In] [MarshalAs(UnmanagedType.Error)] int Error);
    [ComVisible(false)]
    public delegate void IElectronBeamLensModeControlEvents_OnFinishedEventHandler();
    [ComVisible(false)]
    public delegate void IElectronBeamLensModeControlEvents_OnStateAllowedChangedEventHandler([In] enELensMode State);
    [ComVisible(false)]
    public delegate void IElectronBeamLensModeControlEvents_OnStateDisallowedChangedEventHandler([In] enELensMode State);
    [ComVisible(false)]
    public delegate void IElectronBeamLensModeControlEvents_OnTargetValueChangedEventHandler([In] enELensMode State);
    [ComVisible(false)]
    public delegate void IElectronBeamLensModeControlEvents_OnValueChangedEventHandler([In] enELensMode State);
    [ComVisible(false)]
    public delegate void IElectronBeamLensModeControlEvents__OnSynchronizedChangedEventHandler([In] int Value);
}
