/*
 * Declares the COM interface used to request a new enFegStateMachineState target value from the
 * state machine control item.
 */
namespace Rendario.XT.Instrument.gen
{
    using global::Rendario.XT.Common.gen;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport and the Guid bind this to an existing COM interface by IID. With no InterfaceType
    /// attribute it is dual, so member order must follow the COM vtable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("577FDFC2-F387-4E89-B92F-90B084AD5612")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IControlItemFegStateMachine
    {
        
        /// <summary>
        /// InternalCall leaves no managed body; the runtime forwards to the COM object. Leaving out
        /// CallType passes the zero value of enCallType.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTargetValue(
                    [global::System.Runtime.InteropServices.In] enFegStateMachineState enState, 
                    [global::System.Runtime.InteropServices.In] enCallType CallType = default(enCallType));
    }
}
