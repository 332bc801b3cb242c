/*
 * Wraps a COM coclass that sets the EBV request target and reports changes through
 * IVacuumEBVRequestStateControlEvents.
 */
using Rendario.XT.Common.gen;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("ADEC211B-6E39-4948-82BE-7ED5839D4D9D")]
    [ComSourceInterfaces(typeof(IVacuumEBVRequestStateControlEvents))]
    public partial class VacuumEBVRequestStateControlClass : IVacuumEBVRequestStateControl, VacuumEBVRequestStateControl, IVacuumEBVRequestStateControlEvents_Event
    {
        /// <summary>
        /// Omitting CallType passes the zero value of enCallType; the request runs in the COM
        /// object, reached by dispatch id 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        extern public virtual void SetTargetValue([In] enVacuumEBVRequestType State, [In] enCallType CallType = default(enCallType));
    }
}
