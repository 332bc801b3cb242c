/*
 * Wraps a COM coclass that sets a bake-out mode target and reports changes through
 * IVacuumBakeOutModeEvents.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumBakeOutModeEvents))]
    [Guid("FF9FD323-F47C-4176-906E-3DE0414124EA")]
    public partial class VacuumBakeOutModeClass : IVacuumBakeOutMode, VacuumBakeOutMode, IVacuumBakeOutModeEvents_Event
    {
        /// <summary>
        /// The default CallType is the zero value of enCallType; dispatch id 1 identifies this call
        /// for late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        extern public virtual void SetTargetValue([In] enVacuumBakeOutMode State, [In] enCallType CallType = default(enCallType));
    }
}
