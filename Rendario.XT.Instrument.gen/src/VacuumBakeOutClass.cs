/*
 * Wraps a COM coclass that sets the bake-out behavior target and reports changes through
 * IVacuumBakeOut_GIVBehavior_Events.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1ACF79FF-F6BB-47BC-8ECB-37E1D452EC4F")]
    [ComSourceInterfaces(typeof(IVacuumBakeOut_GIVBehavior_Events))]
    public partial class VacuumBakeOutClass : IVacuumBakeOut, VacuumBakeOut, IVacuumBakeOut_GIVBehavior_Events_Event
    {
        /// <summary>
        /// Leaving out CallType sends the zero value of enCallType; the COM object does the work,
        /// reached by dispatch id 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        extern public virtual void SetTargetValue([In] enVacuumBakeOut_GIVBehavior State, [In] enCallType CallType = default(enCallType));
    }
}
