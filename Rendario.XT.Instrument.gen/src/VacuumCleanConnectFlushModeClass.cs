/*
 * Wraps a COM coclass that sets a clean-connect flush mode target and reports changes through
 * IVacuumCleanConnectFlushModeEvents.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("772363E4-0F30-48A5-8A3A-9BFD694D7898")]
    [ComSourceInterfaces(typeof(IVacuumCleanConnectFlushModeEvents))]
    public partial class VacuumCleanConnectFlushModeClass : IVacuumCleanConnectFlushMode, VacuumCleanConnectFlushMode, IVacuumCleanConnectFlushModeEvents_Event
    {
        /// <summary>
        /// State is passed by value to the COM object; if CallType is left out, the zero value of
        /// enCallType is sent, under dispatch id 1.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void SetTargetValue([In] enVacuumCleanConnectFlushMode State, [In] enCallType CallType = default(enCallType));
    }
}
