/*
 * A dispatch-only event interface through which the COM side reports changes on the generic mode
 * control item. It covers the current and target enGenericMode value, states becoming allowed or
 * disallowed, the controllable and abortable flags, completion, errors and synchronization. A
 * managed sink implements every method, and the COM object calls them by DispId through
 * IDispatch::Invoke. So the DispIds, not declaration order, route each notification; they run 4,
 * 5, 9, 2, 3, 6, 7, 8, 1.
 */
namespace Rendario.XT.Instrument.gen
{
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch. Changing the Guid or any DispId
    /// would stop the matching notifications.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.GuidAttribute("A262EB62-31ED-4BA1-A7C1-7FBF9972697F")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    public interface IControlItemGenericModeEvents
    {
        
        /// <summary>
        /// Receives one enGenericMode, the type SetTargetValue on IControlItemGenericMode accepts.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnValueChanged([global::System.Runtime.InteropServices.In] enGenericMode State);
        
        /// <summary>
        /// Target side of the value pair, with the same enum as OnValueChanged so the two compare
        /// directly.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([global::System.Runtime.InteropServices.In] enGenericMode State);
        
        /// <summary>
        /// No parameters, so a sink needing the state at completion must keep the last
        /// OnValueChanged value.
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
        void OnStateAllowedChanged([global::System.Runtime.InteropServices.In] enGenericMode State);
        
        /// <summary>
        /// Counterpart of OnStateAllowedChanged for a single state that became disallowed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStateDisallowedChanged([global::System.Runtime.InteropServices.In] enGenericMode State);
        
        /// <summary>
        /// UnmanagedType.Error marshals Error as an HRESULT, delivered as the raw 32-bit code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnError([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
        
        /// <summary>
        /// Declared last but dispatched as DispId 1; the int Value passes through unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void _OnSynchronizedChanged([global::System.Runtime.InteropServices.In] int Value);
    }
}
