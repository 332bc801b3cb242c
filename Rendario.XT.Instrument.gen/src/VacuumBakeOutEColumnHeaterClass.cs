/*
 * Wraps a COM coclass that sets the bake-out EColumn heater behavior target and reports changes
 * through IVacuumBakeOut_EColumnHeaterBehavior_Events.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumBakeOut_EColumnHeaterBehavior_Events))]
    [Guid("53FA8200-FBF5-46B0-B116-20A4795551C4")]
    public partial class VacuumBakeOutEColumnHeaterClass : IVacuumBakeOutEColumnHeater, VacuumBakeOutEColumnHeater, IVacuumBakeOut_EColumnHeaterBehavior_Events_Event
    {
        /// <summary>
        /// The call has no managed body and runs in the COM object; if CallType is omitted, the
        /// zero value of enCallType is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        extern public virtual void SetTargetValue([In] enVacuumBakeOut_EColumnHeaterBehavior State, [In] enCallType CallType = default(enCallType));
    }
}
