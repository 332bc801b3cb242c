/*
 * Declares the IDispatch event interface for the beam angle type control, plus one delegate per
 * event for managed subscribers. Events are matched by DispId, not by declaration order, so each
 * DispId must stay as the event source sends it. Each delegate's parameters mirror its event
 * method, so changing one requires changing its counterpart.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Flags 4096 mark the interface as dispatchable, and InterfaceType 2 makes it pure IDispatch,
    /// so every event arrives through Invoke with its DispId.
    /// </summary>
    [TypeLibType(4096)]
    [Guid("4C282980-A599-4B26-A05D-E9E0D7CAAF36")]
    [InterfaceType(2)]
    [ComImport()]
    public interface IElectronBeamAngleTypeForCP2ControlEvents
    {
        /// <summary>
        /// Both state notifications pass an enBeamAngleTypeForCP2 value; only DispIds 4 and 5 tell
        /// them apart.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnValueChanged([In] enBeamAngleTypeForCP2 State);
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([In] enBeamAngleTypeForCP2 State);
        /// <summary>
        /// OnFinished carries no data, so a handler has to read any final state elsewhere.
        /// </summary>
        [DispId(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnFinished();
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnControllableChanged([In] bool Value);
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnAbortableChanged([In] bool Value);
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnStateAllowedChanged([In] enBeamAngleTypeForCP2 State);
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnStateDisallowedChanged([In] enBeamAngleTypeForCP2 State);
        /// <summary>
        /// The error arrives as an HRESULT-style code marshaled into a plain int, so it reaches the
        /// handler as a value and is not thrown.
        /// </summary>
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnError([In] [MarshalAs(UnmanagedType.Error)] int Error);
        /// <summary>
        /// This event carries an int, not a bool like the other flag events.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged([In] int Value);
    }

    /// <summary>
    /// The delegates are hidden from COM and serve only as handler types on the managed side.
    /// </summary>
    [ComVisible(false)]
    public delegate void IElectronBeamAngleTypeForCP2ControlEvents_OnAbortableChangedEventHandler([In] bool Value);
    [ComVisible(false)]
    public delegate void IElectronBeamAngleTypeForCP2ControlEvents_OnControllableChangedEventHandler([In] bool Value);
    [ComVisible(false)]
    public delegate void IElectronBeamAngleTypeForCP2ControlEvents_OnErrorEventHandler([In] [MarshalAs(UnmanagedType.Error)] int Error);
    [ComVisible(false)]
    public delegate void IElectronBeamAngleTypeForCP2ControlEvents_OnFinishedEventHandler();
    [ComVisible(false)]
    public delegate void IElectronBeamAngleTypeForCP2ControlEvents_OnStateAllowedChangedEventHandler([In] enBeamAngleTypeForCP2 State);
    [ComVisible(false)]
    public delegate void IElectronBeamAngleTypeForCP2ControlEvents_OnStateDisallowedChangedEventHandler([In] enBeamAngleTypeForCP2 State);
    [ComVisible(false)]
    public delegate void IElectronBeamAngleTypeForCP2ControlEvents_OnTargetValueChangedEventHandler([In] enBeamAngleTypeForCP2 State);
    [ComVisible(false)]
    public delegate void IElectronBeamAngleTypeForCP2ControlEvents_OnValueChangedEventHandler([In] enBeamAngleTypeForCP2 State);
    [ComVisible(false)]
    public delegate void IElectronBeamAngleTypeForCP2ControlEvents__OnSynchronizedChangedEventHandler([In] int Value);
}
