/*
 * Declares the COM callback interface for an enVacuumBakeOutMode value, with one delegate type per
 * callback. Its nine callbacks report changes to the current value, the target value, the allowed
 * and disallowed states, and the controllable and abortable flags, plus errors, completion and a
 * synchronization count. Because the interface is dispatch-only, each notification finds its
 * method through IDispatch by the number in its DispId attribute, so the DispId decides the
 * binding, not the order of declaration.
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
    /// The GUID names the interface to COM, and InterfaceIsIDispatch means no vtable layout is
    /// used. Methods may therefore be reordered, but the GUID and every DispId must stay as they
    /// are for callers to keep matching.
    /// </summary>
    [ComImport]
    [GuidAttribute("FD67CFFC-E262-4C40-B1D8-60443A363D65")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVacuumBakeOutModeEvents {
        
        /// <summary>
        /// InternalCall leaves each body to the runtime's COM interop. The DispIds run 4, 5, 9, 2,
        /// 3, 6, 7, 8, 1 down the list, which does not matter for a dispatch interface.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(4)))]
        void OnValueChanged([InAttribute()] enVacuumBakeOutMode State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(5)))]
        void OnTargetValueChanged([InAttribute()] enVacuumBakeOutMode State);
        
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
        void OnStateAllowedChanged([InAttribute()] enVacuumBakeOutMode State);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(7)))]
        void OnStateDisallowedChanged([InAttribute()] enVacuumBakeOutMode State);
        
        /// <summary>
        /// UnmanagedType.Error marshals the int as an HRESULT, so Error holds the raw status code,
        /// and failure codes arrive as negative numbers.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(8)))]
        void OnError([InAttribute()] [MarshalAs(UnmanagedType.Error)] int Error);
        
        /// <summary>
        /// This callback takes an int, unlike the bool of the controllable and abortable callbacks.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(1)))]
        void _OnSynchronizedChanged([InAttribute()] int Value);
    }
    
    /// <summary>
    /// ComVisible(false) hides these delegates from COM. Each one copies the parameter list of one
    /// callback, so a handler of that type can take the callback's arguments unchanged.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOutModeEvents_OnAbortableChangedEventHandler([InAttribute()] bool Value);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOutModeEvents_OnControllableChangedEventHandler([InAttribute()] bool Value);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOutModeEvents_OnErrorEventHandler([InAttribute()] [MarshalAs(UnmanagedType.Error)] int Error);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOutModeEvents_OnFinishedEventHandler();
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOutModeEvents_OnStateAllowedChangedEventHandler([InAttribute()] enVacuumBakeOutMode State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOutModeEvents_OnStateDisallowedChangedEventHandler([InAttribute()] enVacuumBakeOutMode State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOutModeEvents_OnTargetValueChangedEventHandler([InAttribute()] enVacuumBakeOutMode State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOutModeEvents_OnValueChangedEventHandler([InAttribute()] enVacuumBakeOutMode State);
    
    [ComVisibleAttribute(false)]
    public delegate void IVacuumBakeOutModeEvents__OnSynchronizedChangedEventHandler([InAttribute()] int Value);
}
