/*
 * Wraps a COM coclass that sets the PLA type target and reports changes through
 * IVacuumPLATypeEvents.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E4FA13B8-1931-48F2-997E-9D2271D410F4")]
    [ComSourceInterfaces(typeof(IVacuumPLATypeEvents))]
    public partial class VacuumPLATypeClass : IVacuumPLAType, VacuumPLAType, IVacuumPLATypeEvents_Event
    {
        /// <summary>
        /// Omitting CallType passes the zero value of enCallType; the COM object is reached by
        /// dispatch id 1.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void SetTargetValue([In] enVacuumPLAType State, [In] enCallType CallType = default(enCallType));
    }
}
