/*
 * Wraps a COM Igp device with the same reads as the gauge. State, pressure band, pressure and
 * relative value come back through out parameters, and the color as a return value. Changes are
 * reported through IVacuumIgpEvents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IVacuumIgpEvents)), Guid("4E7E13CF-BCAB-4999-BF40-4BE724A94C74")]
    public partial class VacuumIgpClass : VacuumIgp, IVacuumIgp, IVacuumIgpEvents_Event
    {
        /// <summary>
        /// The state uses VacuumIgpState, which has an extra not-reliable value between underflow
        /// and valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetState([Out] out VacuumIgpState pState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetPressureBand([Out] out VacuumPressureBand pPressureBand);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetPressure([Out] out double pdPressurePa);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetRelativeValue([Out] out double percentage);
        /// <summary>
        /// The color is the return value here, not an out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual VacuumDeviceColor GetDeviceColor();
    }
}
