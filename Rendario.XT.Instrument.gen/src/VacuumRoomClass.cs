/*
 * Wraps a COM vacuum room. Its state, pressure with validity and processing state come back
 * through out parameters, and its display color as a return value. Changes are reported through
 * IVacuumRoomEvents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumRoomEvents))]
    [Guid("D8C0E07F-966F-4C79-9CCE-A87F9DE0E2AC")]
    public partial class VacuumRoomClass : IVacuumRoom, VacuumRoom, IVacuumRoomEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetState([Out] out VacuumRoomState pState);
        /// <summary>
        /// The pressure comes back together with its validity, so a caller can tell valid readings
        /// from estimated, unreliable or unknown ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetPressure([Out] out double pdPressure, [Out] out VacuumRoomPressureValidity plPressureValidity);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetProcessState([Out] out VacuumRoomProcessingState pProcessingState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual VacuumDeviceColor GetDeviceColor();
    }
}
