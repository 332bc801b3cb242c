/*
 * Wraps a COM on/off device. Its state comes back through an out parameter and its display color
 * as a return value. Changes are reported through IVacuumOnOffDeviceEvents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVacuumOnOffDeviceEvents))]
    [Guid("C35D9783-1336-4842-93E4-2D6266C43EFC")]
    public partial class VacuumOnOffDeviceClass : VacuumOnOffDevice, IVacuumOnOffDevice, IVacuumOnOffDeviceEvents_Event
    {
        /// <summary>
        /// The state is off at 0 and on at 1, with -2 and -1 for error and unknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetState([Out] out VacuumOnOffDeviceState pState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual VacuumDeviceColor GetDeviceColor();
    }
}
