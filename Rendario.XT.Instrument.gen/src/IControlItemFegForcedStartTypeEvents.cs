/*
 * A dispatch-only event interface through which the COM side reports changes on the forced start
 * type control item. It covers the current and target enFegForcedStartType value, states becoming
 * allowed or disallowed, the controllable and abortable flags, completion, errors and
 * synchronization. A managed sink implements every method, and the COM object calls them by DispId
 * through IDispatch::Invoke. So the DispIds, not declaration order, decide which method each
 * notification reaches; they run 4, 5, 9, 2, 3, 6, 7, 8, 1.
 */
namespace Rendario.XT.Instrument.gen
{
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch. The Guid and each DispId must stay
    /// as they are for notifications to arrive.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [global::System.Runtime.InteropServices.GuidAttribute("8C6AC86E-D956-433E-937D-85AA857A2339")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    public interface IControlItemFegForcedStartTypeEvents
    {
        
        /// <summary>
        /// Receives one enFegForcedStartType, the same type that SetTargetValue on
        /// IControlItemFegForcedStartType takes.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnValueChanged([global::System.Runtime.InteropServices.In] enFegForcedStartType State);
        
        /// <summary>
        /// Carries the target side; it uses the same enum as OnValueChanged, so a sink can compare
        /// the two directly.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnTargetValueChanged([global::System.Runtime.InteropServices.In] enFegForcedStartType State);
        
        /// <summary>
        /// Has no parameters, so a sink must keep the last state it received if it needs it at
        /// completion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnFinished();
        
        /// <summary>
        /// The bool is the new controllable flag, delivered on each change.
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
        /// Each call names one state whose permission changed, not the full allowed set.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStateAllowedChanged([global::System.Runtime.InteropServices.In] enFegForcedStartType State);
        
        /// <summary>
        /// Counterpart of OnStateAllowedChanged for one state that became disallowed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStateDisallowedChanged([global::System.Runtime.InteropServices.In] enFegForcedStartType State);
        
        /// <summary>
        /// UnmanagedType.Error marshals Error as an HRESULT, so the raw 32-bit code reaches the
        /// sink.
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
