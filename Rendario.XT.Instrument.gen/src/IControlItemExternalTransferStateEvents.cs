/*
 * A dispatch-only event interface through which the COM side reports changes on the external
 * transfer control item. It covers the current and target enLoadlockExternalExchange value, states
 * becoming allowed or disallowed, the controllable and abortable flags, completion, errors and
 * synchronization. A managed sink implements every method, and the COM object calls them by DispId
 * through IDispatch::Invoke. That means the DispIds, not declaration order, decide which method
 * receives each notification; they run 4, 5, 9, 2, 3, 6, 7, 8, 1 here.
 */
namespace Rendario.XT.Instrument.gen
{
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch. Changing the Guid or any DispId
    /// would stop the matching notifications from reaching a sink.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.GuidAttribute("A5F5E1DD-CAFC-4CFA-BC5E-96967447D4E0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    public interface IControlItemExternalTransferStateEvents
    {
        
        /// <summary>
        /// Receives the state as a single enLoadlockExternalExchange, the same type SetTargetValue
        /// on IControlItemExternalTransferState accepts.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnValueChanged([global::System.Runtime.InteropServices.In] enLoadlockExternalExchange State);
        
        /// <summary>
        /// Carries the target side of the value pair; it takes the same enum as OnValueChanged, so
        /// both can be compared directly.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([global::System.Runtime.InteropServices.In] enLoadlockExternalExchange State);
        
        /// <summary>
        /// Has no parameters, so a sink that needs the state at completion must keep the last value
        /// it got from OnValueChanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnFinished();
        
        /// <summary>
        /// The bool arrives as the new controllable flag; the sink gets each change, not a polled
        /// value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnControllableChanged([global::System.Runtime.InteropServices.In] bool Value);
        
        /// <summary>
        /// Same shape as OnControllableChanged but for the abortable flag, under its own DispId 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAbortableChanged([global::System.Runtime.InteropServices.In] bool Value);
        
        /// <summary>
        /// Each call names one state whose permission changed, not the full set of allowed states.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStateAllowedChanged([global::System.Runtime.InteropServices.In] enLoadlockExternalExchange State);
        
        /// <summary>
        /// Counterpart of OnStateAllowedChanged for a single state that became disallowed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStateDisallowedChanged([global::System.Runtime.InteropServices.In] enLoadlockExternalExchange State);
        
        /// <summary>
        /// UnmanagedType.Error marshals Error as an HRESULT, so the sink receives the raw 32-bit
        /// code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnError([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
        
        /// <summary>
        /// Declared last but dispatched as DispId 1; the int Value is passed through unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged([global::System.Runtime.InteropServices.In] int Value);
    }
}
