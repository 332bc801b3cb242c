/*
 * A dispatch-only event interface through which the COM side reports changes on the source mode
 * control item. It covers the current and target enFegSourceMode value, states becoming allowed or
 * disallowed, the controllable and abortable flags, completion, errors and synchronization. A
 * managed sink implements every method, and the COM object calls them by DispId through
 * IDispatch::Invoke. So the DispIds, not declaration order, route each notification; here they run
 * 4, 5, 9, 2, 3, 6, 7, 8, 1.
 */
namespace Rendario.XT.Instrument.gen
{
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch. Changing the Guid or a DispId
    /// would cut off the matching notifications.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.GuidAttribute("560F0784-184E-4C4F-B413-E45D9D7D3A95")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    public interface IControlItemFegSourceModeEvents
    {
        
        /// <summary>
        /// Receives one enFegSourceMode, the type SetTargetValue on IControlItemFegSourceMode
        /// accepts.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnValueChanged([global::System.Runtime.InteropServices.In] enFegSourceMode State);
        
        /// <summary>
        /// Target side of the value pair, using the same enum as OnValueChanged so the two compare
        /// directly.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([global::System.Runtime.InteropServices.In] enFegSourceMode State);
        
        /// <summary>
        /// No parameters; a sink needing the state at completion must keep what OnValueChanged last
        /// delivered.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnFinished();
        
        /// <summary>
        /// The bool is the new controllable flag, sent on each change.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnControllableChanged([global::System.Runtime.InteropServices.In] bool Value);
        
        /// <summary>
        /// Same shape as OnControllableChanged but for the abortable flag, under DispId 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnAbortableChanged([global::System.Runtime.InteropServices.In] bool Value);
        
        /// <summary>
        /// One state per call whose permission changed, not the whole allowed set.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStateAllowedChanged([global::System.Runtime.InteropServices.In] enFegSourceMode State);
        
        /// <summary>
        /// Counterpart of OnStateAllowedChanged for a single state that became disallowed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStateDisallowedChanged([global::System.Runtime.InteropServices.In] enFegSourceMode State);
        
        /// <summary>
        /// UnmanagedType.Error marshals Error as an HRESULT, delivered as a raw 32-bit code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnError([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
        
        /// <summary>
        /// Declared last yet dispatched as DispId 1; the int Value passes through unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged([global::System.Runtime.InteropServices.In] int Value);
    }
}
