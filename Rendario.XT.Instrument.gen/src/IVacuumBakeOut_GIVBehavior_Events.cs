/*
 * Declares the dispatch-only COM callback interface for an enVacuumBakeOut_GIVBehavior value,
 * along with a delegate for each callback. The callbacks cover the current and target values, the
 * allowed and disallowed states, the controllable and abortable flags, errors, completion and
 * synchronization. Each notification is bound to its method through IDispatch by DispId, so
 * keeping the DispIds unchanged is what keeps the binding intact.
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
    /// Because the interface is IDispatch-only, methods can be reordered safely. Changing the GUID
    /// or any DispId would break matching with the caller.
    /// </summary>
    [ComImport]
    [GuidAttribute("67BFF76F-29EB-4C16-AAAF-8EB3BCE10493")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVacuumBakeOut_GIVBehavior_Events {
        
        /// <summary>
        /// The runtime supplies the bodies through InternalCall. Declaration order does not follow
        /// DispId order, and that does not matter for dispatch.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(4)))]
        void OnValueChanged([InAttribute()] enVacuumBakeOut_GIVBehavior State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(5)))]
        void OnTargetValueChanged([InAttribute()] enVacuumBakeOut_GIVBehavior State);
        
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
        void OnStateAllowedChanged([InAttribute()] enVacuumBakeOut_GIVBehavior State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(7)))]
        void OnStateDisallowedChanged([InAttribute()] enVacuumBakeOut_GIVBehavior State);
        
        /// <summary>
        /// MarshalAs(UnmanagedType.Error) treats Error as an HRESULT. Failure codes have the high
        /// bit set and so read as negative ints.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(8)))]
        void OnError([InAttribute()] [MarshalAs(UnmanagedType.Error)] int Error);
        
        /// <summary>
        /// The synchronization callback passes an int, not a bool.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(1)))]
        void _OnSynchronizedChanged([InAttribute()] int Value);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM. Each has exactly the parameters of one
    /// callback above.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_GIVBehavior_Events_OnAbortableChangedEventHandler([InAttribute()] bool Value);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_GIVBehavior_Events_OnControllableChangedEventHandler([InAttribute()] bool Value);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_GIVBehavior_Events_OnErrorEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Error)] int Error);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_GIVBehavior_Events_OnFinishedEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_GIVBehavior_Events_OnStateAllowedChangedEventHandler([InAttribute()] enVacuumBakeOut_GIVBehavior State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_GIVBehavior_Events_OnStateDisallowedChangedEventHandler([InAttribute()] enVacuumBakeOut_GIVBehavior State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_GIVBehavior_Events_OnTargetValueChangedEventHandler([InAttribute()] enVacuumBakeOut_GIVBehavior State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_GIVBehavior_Events_OnValueChangedEventHandler([InAttribute()] enVacuumBakeOut_GIVBehavior State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOut_GIVBehavior_Events__OnSynchronizedChangedEventHandler([InAttribute()] int Value);
}
