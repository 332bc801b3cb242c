/*
 * Dual COM interface with one call that requests a target enVacuumBakeOut_GIVBehavior; an omitted
 * CallType is passed as the zero value of enCallType.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("23930F4F-97C2-4CE9-A461-DBAE09B87F7D")]
    public interface IVacuumBakeOut
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void SetTargetValue([In] enVacuumBakeOut_GIVBehavior State, [In] enCallType CallType = default(enCallType));
    }
}
