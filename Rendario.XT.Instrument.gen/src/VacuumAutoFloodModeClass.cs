/*
 * Wraps a COM coclass that sets an auto-flood mode target and reports changes through
 * IVacuumAutoFloodModeEvents.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumAutoFloodModeEvents))]
    [Guid("FD602010-0382-4272-8293-8FB13E8265F0")]
    public partial class VacuumAutoFloodModeClass : IVacuumAutoFloodMode, VacuumAutoFloodMode, IVacuumAutoFloodModeEvents_Event
    {
        /// <summary>
        /// Omitting CallType passes the zero value of enCallType; dispatch id 1 routes late-bound
        /// calls to this method.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void SetTargetValue([In] enVacuumAutoFloodMode State, [In] enCallType CallType = default(enCallType));
    }
}
