/*
 * Declares the COM interface used to request a new enGenericMode target value from the generic
 * mode control item.
 */
namespace Rendario.XT.Instrument.gen
{
    using global::Rendario.XT.Common.gen;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport and the Guid bind this to an existing COM interface by IID. Without an
    /// InterfaceType attribute it is dual, so member order must match the COM vtable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("0F2111FA-C04D-4E3E-BAB6-D86209597D43")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IControlItemGenericMode
    {
        
        /// <summary>
        /// InternalCall means the runtime forwards the call to the COM object. Omitting CallType
        /// passes the zero value of enCallType.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTargetValue(
                    [global::System.Runtime.InteropServices.In] enGenericMode enState, 
                    [global::System.Runtime.InteropServices.In] enCallType CallType = default(enCallType));
    }
}
