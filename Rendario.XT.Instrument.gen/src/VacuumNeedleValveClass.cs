/*
 * Wraps a COM needle valve. Its state and value come back through out parameters, and its display
 * color as a return value. Changes are reported through IVacuumNeedleValveEvents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumNeedleValveEvents))]
    [Guid("24FDA43F-13B5-4CBA-AA8E-EE87249C4B92")]
    public partial class VacuumNeedleValveClass : VacuumNeedleValve, IVacuumNeedleValve, IVacuumNeedleValveEvents_Event
    {
        /// <summary>
        /// This enum is numbered differently from the others: error is 0 rather than negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetState([Out] out VacuumNeedleValveState pState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetValue([Out] out double pdValue);
        /// <summary>
        /// The color comes back as the return value, using the VacuumDeviceColor numbering.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual VacuumDeviceColor GetDeviceColor();
    }
}
