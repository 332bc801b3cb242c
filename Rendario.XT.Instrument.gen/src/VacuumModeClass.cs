/*
 * Wraps a COM coclass that sets the vacuum mode target and reports changes through
 * IVacuumModeEvents.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ComSourceInterfaces(typeof(IVacuumModeEvents))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A4469389-6B82-4AF3-8FF0-01B8B2F97E12")]
    public partial class VacuumModeClass : IVacuumMode, VacuumMode, IVacuumModeEvents_Event
    {
        /// <summary>
        /// Leaving out CallType sends the zero value of enCallType; dispatch id 1 identifies the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        extern public virtual void SetTargetValue([In] enVacuumMode State, [In] enCallType CallType = default(enCallType));
    }
}
