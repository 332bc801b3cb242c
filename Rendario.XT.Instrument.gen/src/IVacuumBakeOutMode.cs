/*
 * Dual COM interface with one call that requests a target enVacuumBakeOutMode; an omitted CallType
 * becomes the zero value of enCallType.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("D2A8DC5C-9F80-40AE-9A9E-D768B8157E92"), ComImport]
    public interface IVacuumBakeOutMode
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetTargetValue([In] enVacuumBakeOutMode State, [In] enCallType CallType = default(enCallType));
    }
}
