/*
 * Dual COM interface with one call that requests a target enVacuumBakeOut_EColumnHeaterBehavior;
 * if CallType is left out, the zero value of enCallType is sent.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("F6593094-4067-448B-998E-7B4FA7734D51"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVacuumBakeOutEColumnHeater
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void SetTargetValue([In] enVacuumBakeOut_EColumnHeaterBehavior State, [In] enCallType CallType = default(enCallType));
    }
}
