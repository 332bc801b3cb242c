/*
 * Declares the COM interface used to request a new enFegSourceMode target value from the source
 * mode control item.
 */
namespace Rendario.XT.Instrument.gen
{
    using global::Rendario.XT.Common.gen;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport and the Guid bind this to an existing COM interface by IID. With no InterfaceType
    /// attribute it is dual, so member order must match the COM vtable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("1967B165-9B33-4445-A829-3C8AC94B7D44")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IControlItemFegSourceMode
    {
        
        /// <summary>
        /// InternalCall means the runtime forwards the call to the COM object. Omitting CallType
        /// sends the zero value of enCallType.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTargetValue(
                    [global::System.Runtime.InteropServices.In] enFegSourceMode enState, 
                    [global::System.Runtime.InteropServices.In] enCallType CallType = default(enCallType));
    }
}
