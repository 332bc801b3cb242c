/*
 * Declares the COM interface used to request a new enFegForcedStartType target value from the
 * forced start type control item.
 */
namespace Rendario.XT.Instrument.gen
{
    using global::Rendario.XT.Common.gen;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport and the Guid bind this to an existing COM interface by IID. Without an
    /// InterfaceType attribute it is dual, so member order must follow the COM vtable.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("A7C081F8-E4EA-4746-AC30-4DE4E82F8F31")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IControlItemFegForcedStartType
    {
        
        /// <summary>
        /// InternalCall leaves no managed body; the runtime forwards to the COM object. Leaving out
        /// CallType passes the zero value of enCallType.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTargetValue(
                    [global::System.Runtime.InteropServices.In] enFegForcedStartType enState, 
                    [global::System.Runtime.InteropServices.In] enCallType CallType = default(enCallType));
    }
}
