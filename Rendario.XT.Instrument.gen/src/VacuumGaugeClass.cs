/*
 * Wraps a COM vacuum gauge. Callers read its state, pressure band, pressure and relative value
 * through out parameters, and its display color as a return value. They learn of changes through
 * IVacuumGaugeEvents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumGaugeEvents))]
    [Guid("B92ACDD7-0D3E-449C-82DE-44ADEBCE804E")]
    public partial class VacuumGaugeClass : VacuumGauge, IVacuumGauge, IVacuumGaugeEvents_Event
    {
        /// <summary>
        /// The state may be negative: -2 stands for error and -1 for unknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetState([Out] out VacuumGaugeState pState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetPressureBand([Out] out VacuumPressureBand pPressureBand);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetPressure([Out] out double pdPressurePa);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetRelativeValue([Out] out double percentage);
        /// <summary>
        /// Unlike the getters above, this call returns the color directly instead of through an out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual VacuumDeviceColor GetDeviceColor();
    }
}
