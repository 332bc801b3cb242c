/*
 * Declares the dispatch-only COM callback interface for an enVacuumCleanConnectFlushMode value,
 * with one delegate per callback that copies its parameters. Nine callbacks report changes to the
 * value, the target, the allowed and disallowed states, and the controllable and abortable flags,
 * along with errors, completion and an int synchronization value. Calls arrive through IDispatch
 * and are matched by DispId, so renumbering a DispId redirects or drops that notification, while
 * reordering the methods changes nothing.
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
    /// The GUID together with InterfaceIsIDispatch defines the contract as a GUID plus a set of
    /// DispIds. No vtable layout is involved.
    /// </summary>
    [ComImport]
    [GuidAttribute("11FF0D8A-AAF9-44A2-96F5-E330DA54338F")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVacuumCleanConnectFlushModeEvents {
        
        /// <summary>
        /// Each method is InternalCall, so its body comes from COM interop. The DispIds are listed
        /// as 4, 5, 9, 2, 3, 6, 7, 8, 1.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(4)))]
        void OnValueChanged([InAttribute()] enVacuumCleanConnectFlushMode State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(5)))]
        void OnTargetValueChanged([InAttribute()] enVacuumCleanConnectFlushMode State);
        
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
        void OnStateAllowedChanged([InAttribute()] enVacuumCleanConnectFlushMode State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(7)))]
        void OnStateDisallowedChanged([InAttribute()] enVacuumCleanConnectFlushMode State);
        
        /// <summary>
        /// Error is marshaled as an HRESULT, so it holds the raw status code, with failures
        /// arriving as negative values.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(8)))]
        void OnError([InAttribute()] [MarshalAs(UnmanagedType.Error)] int Error);
        
        /// <summary>
        /// DispId 1 is the lowest number, and this callback's argument is an int.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(1)))]
        void _OnSynchronizedChanged([InAttribute()] int Value);
    }
    
    /// <summary>
    /// ComVisible(false) hides the delegates from COM. Their parameter lists match the callbacks
    /// one to one.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IVacuumCleanConnectFlushModeEvents_OnAbortableChangedEventHandler([InAttribute()] bool Value);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumCleanConnectFlushModeEvents_OnControllableChangedEventHandler([InAttribute()] bool Value);
    
    /// <summary>
    /// This delegate keeps the HRESULT marshaling that OnError applies to its Error argument.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IVacuumCleanConnectFlushModeEvents_OnErrorEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Error)] int Error);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumCleanConnectFlushModeEvents_OnFinishedEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumCleanConnectFlushModeEvents_OnStateAllowedChangedEventHandler([InAttribute()] enVacuumCleanConnectFlushMode State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumCleanConnectFlushModeEvents_OnStateDisallowedChangedEventHandler([InAttribute()] enVacuumCleanConnectFlushMode State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumCleanConnectFlushModeEvents_OnTargetValueChangedEventHandler([InAttribute()] enVacuumCleanConnectFlushMode State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumCleanConnectFlushModeEvents_OnValueChangedEventHandler([InAttribute()] enVacuumCleanConnectFlushMode State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumCleanConnectFlushModeEvents__OnSynchronizedChangedEventHandler([InAttribute()] int Value);
}
