/*
 * Wraps a COM coclass that sets the purge gas type target and reports changes through
 * IVacuumPurgeGasTypeEvents.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumPurgeGasTypeEvents))]
    [Guid("CFCE44D9-8041-4F91-A56F-BE54EA373FDD")]
    public partial class VacuumPurgeGasTypeClass : IVacuumPurgeGasType, VacuumPurgeGasType, IVacuumPurgeGasTypeEvents_Event
    {
        /// <summary>
        /// Leaving out CallType sends the zero value of enCallType; dispatch id 1 identifies this
        /// call for late binding.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void SetTargetValue([In] enVacuumPurgeGasType State, [In] enCallType CallType = default(enCallType));
    }
}
