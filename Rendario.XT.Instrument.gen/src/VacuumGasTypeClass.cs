/*
 * Wraps a COM coclass that sets the vacuum gas type target and reports changes through
 * IVacuumGasTypeEvents.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C23873C3-7B82-4061-9E69-0D050D896CEE")]
    [ComSourceInterfaces(typeof(IVacuumGasTypeEvents))]
    public partial class VacuumGasTypeClass : IVacuumGasType, VacuumGasType, IVacuumGasTypeEvents_Event
    {
        /// <summary>
        /// If CallType is omitted, the zero value of enCallType is sent; dispatch id 1 routes
        /// late-bound calls to this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        extern public virtual void SetTargetValue([In] enVacuumGasType State, [In] enCallType CallType = default(enCallType));
    }
}
