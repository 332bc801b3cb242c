/*
 * Wraps a COM coclass that sets the PLA family target and reports changes through
 * IVacuumPLAFamilyEvents.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9CD06685-7838-4BB9-B2FE-3AB4A59D33BB")]
    [ComSourceInterfaces(typeof(IVacuumPLAFamilyEvents))]
    public partial class VacuumPLAFamilyClass : IVacuumPLAFamily, VacuumPLAFamily, IVacuumPLAFamilyEvents_Event
    {
        /// <summary>
        /// If CallType is omitted, the zero value of enCallType is sent; dispatch id 1 routes the
        /// call.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void SetTargetValue([In] enVacuumPLAFamily State, [In] enCallType CallType = default(enCallType));
    }
}
