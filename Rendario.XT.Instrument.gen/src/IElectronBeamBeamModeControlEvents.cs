/*
 * Declares the IDispatch event interface for beam mode changes, and one delegate per event for
 * managed handlers. Dispatch goes by DispId, so the numbers matter and the declaration order does
 * not. A delegate and its event method must keep identical parameters, or handlers bound through
 * that delegate no longer match the event.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Flags 4096 together with InterfaceType 2 make this a pure dispatch interface, reached only
    /// through Invoke.
    /// </summary>
    [TypeLibType(4096)]
    [Guid("8F40E77F-B6FD-4E14-AD44-23AF21334F37")]
    [InterfaceType(2)]
    [ComImport()]
    public interface IElectronBeamBeamModeControlEvents
    {
        /// <summary>
        /// The two state events share the enEBeamMode parameter and differ only by DispIds 4 and 5.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnValueChanged([In] enEBeamMode State);
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([In] enEBeamMode State);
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
        /// Allowed and disallowed events each carry a single enEBeamMode value per call.
        /// </summary>
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnStateAllowedChanged([In] enEBeamMode State);
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnStateDisallowedChanged([In] enEBeamMode State);
        /// <summary>
        /// The error code is marshaled from UnmanagedType.Error into an int and passed as data,
        /// without raising an exception.
        /// </summary>
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnError([In] [MarshalAs(UnmanagedType.Error)] int Error);
        /// <summary>
        /// DispId 1 carries an int where the other flag events carry a bool.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged([In] int Value);
    }

    /// <summary>
    /// Marking the delegates ComVisible(false) keeps them off the COM type surface; they exist only
    /// for managed subscription.
    /// </summary>
    [ComVisible(false)]
    public delegate void IElectronBeamBeamModeControlEvents_OnAbortableChangedEventHandler([In] bool Value);
    [ComVisible(false)]
    public delegate void IElectronBeamBeamModeControlEvents_OnControllableChangedEventHandler([In] bool Value);
    [ComVisible(false)]
    public delegate void IElectronBeamBeamModeControlEvents_OnErrorEventHandler([In] [MarshalAs(UnmanagedType.Error)] int Error);
    [ComVisible(false)]
    public delegate void IElectronBeamBeamModeControlEvents_OnFinishedEventHandler();
    [ComVisible(false)]
    public delegate void IElectronBeamBeamModeControlEvents_OnStateAllowedChangedEventHandler([In] enEBeamMode State);
    [ComVisible(false)]
    public delegate void IElectronBeamBeamModeControlEvents_OnStateDisallowedChangedEventHandler([In] enEBeamMode State);
    [ComVisible(false)]
    public delegate void IElectronBeamBeamModeControlEvents_OnTargetValueChangedEventHandler([In] enEBeamMode State);
    [ComVisible(false)]
    public delegate void IElectronBeamBeamModeControlEvents_OnValueChangedEventHandler([In] enEBeamMode State);
    [ComVisible(false)]
    public delegate void IElectronBeamBeamModeControlEvents__OnSynchronizedChangedEventHandler([In] int Value);
}
