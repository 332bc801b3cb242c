/*
 * Declares the COM interface used to request a new enLoadlockExternalExchange target value from
 * the external transfer control item.
 */
namespace Rendario.XT.Instrument.gen
{
    using global::Rendario.XT.Common.gen;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport and the Guid bind this interface to an existing COM interface by IID. With no
    /// InterfaceType attribute it is treated as dual, so member order must match the COM vtable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("1FD0375C-7D88-46EC-AF99-866AC1C38CDB")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IControlItemExternalTransferState
    {
        
        /// <summary>
        /// InternalCall means the method has no managed body; the runtime forwards the call to the
        /// COM object. Omitting CallType passes the zero value of enCallType.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTargetValue(
                    [global::System.Runtime.InteropServices.In] enLoadlockExternalExchange State, 
                    [global::System.Runtime.InteropServices.In] enCallType CallType = default(enCallType));
    }
}
