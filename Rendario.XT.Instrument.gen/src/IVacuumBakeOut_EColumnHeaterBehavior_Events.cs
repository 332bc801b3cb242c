/*
 * Declares the dispatch-only COM callback interface for an enVacuumBakeOut_EColumnHeaterBehavior
 * value, with a matching delegate for each callback. There are nine notifications: changes to the
 * value, the target, the allowed and disallowed states, and the controllable and abortable flags,
 * plus an error code, a finish signal and an int synchronization value. IDispatch routes each call
 * by its DispId, so those numbers must stay fixed while the methods can sit in any order.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Linq.Expressions;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    
    /// <summary>
    /// InterfaceIsIDispatch means every call goes through IDispatch::Invoke. The GUID and the
    /// DispIds form the contract, and the vtable order does not.
    /// </summary>
    [ComImport]
    [GuidAttribute("5338D76B-621D-441C-99D8-957DA16B2381")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVacuumBakeOut_EColumnHeaterBehavior_Events {
        
        /// <summary>
        /// The listed order (4, 5, 9, 2, 3, 6, 7, 8, 1) differs from the DispId order. That is
        /// harmless here, because a dispatch call looks up the number.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(4)))]
        void OnValueChanged([InAttribute()] enVacuumBakeOut_EColumnHeaterBehavior State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(5)))]
        void OnTargetValueChanged([InAttribute()] enVacuumBakeOut_EColumnHeaterBehavior State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(9)))]
        void OnFinished();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(2)))]
        void OnControllableChanged([InAttribute()] bool Value);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(3)))]
        void OnAbortableChanged([InAttribute()] bool Value);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(6)))]
        void OnStateAllowedChanged([InAttribute()] enVacuumBakeOut_EColumnHeaterBehavior State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(7)))]
        void OnStateDisallowedChanged([InAttribute()] enVacuumBakeOut_EColumnHeaterBehavior State);
        
        /// <summary>
        /// The Error argument is marshaled as an HRESULT, so a failure status arrives as a negative
        /// int.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(8)))]
        void OnError([InAttribute()] [MarshalAs(UnmanagedType.Error)] int Error);
        
        /// <summary>
        /// DispId 1 is the lowest number. The int parameter differs from the bool used by the two
        /// flag callbacks.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(1)))]
        void _OnSynchronizedChanged([InAttribute()] int Value);
    }
    
    /// <summary>
    /// The delegates are hidden from COM by ComVisible(false). Each one repeats one callback's
    /// parameters, so a handler can take that callback's arguments unchanged.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_EColumnHeaterBehavior_Events_OnAbortableChangedEventHandler([InAttribute()] bool Value);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_EColumnHeaterBehavior_Events_OnControllableChangedEventHandler([InAttribute()] bool Value);
    
    /// <summary>
    /// This delegate keeps the same HRESULT marshaling on Error as the OnError callback it mirrors.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_EColumnHeaterBehavior_Events_OnErrorEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Error)] int Error);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_EColumnHeaterBehavior_Events_OnFinishedEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_EColumnHeaterBehavior_Events_OnStateAllowedChangedEventHandler([InAttribute()] enVacuumBakeOut_EColumnHeaterBehavior State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_EColumnHeaterBehavior_Events_OnStateDisallowedChangedEventHandler([InAttribute()] enVacuumBakeOut_EColumnHeaterBehavior State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_EColumnHeaterBehavior_Events_OnTargetValueChangedEventHandler([InAttribute()] enVacuumBakeOut_EColumnHeaterBehavior State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_EColumnHeaterBehavior_Events_OnValueChangedEventHandler([InAttribute()] enVacuumBakeOut_EColumnHeaterBehavior State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_EColumnHeaterBehavior_Events__OnSynchronizedChangedEventHandler([InAttribute()] int Value);
}
