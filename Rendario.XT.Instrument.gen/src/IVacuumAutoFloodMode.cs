/*
 * Dual COM interface with one call that requests a target enVacuumAutoFloodMode; an omitted
 * CallType is sent as the zero value of enCallType.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("D837839D-A05F-43A0-B08C-3E5551E8B309"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVacuumAutoFloodMode
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void SetTargetValue([In] enVacuumAutoFloodMode State, [In] enCallType CallType = default(enCallType));
    }
}
