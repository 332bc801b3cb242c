/*
 * Declares a dual COM interface whose single method requests a new target
 * enVacuumCleanConnectFlushMode state.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Linq.Expressions;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    
    [ComImport]
    [GuidAttribute("8271DC0B-F55E-40F4-8D6E-CBCDDB4CCBB2")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVacuumCleanConnectFlushMode {
        
        /// <summary>
        /// CallType is optional in C#, and callers that omit it send enCallTypeSynchronous. As the
        /// only member, this method occupies the first vtable slot after the IUnknown and IDispatch
        /// methods.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(((int)(1)))]
        void SetTargetValue([InAttribute()] enVacuumCleanConnectFlushMode State, [InAttribute()] Rendario.XT.Common.gen.enCallType CallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);
    }
}
