/*
 * Declares a COM class by its GUID, and the runtime routes each extern method to the COM object
 * behind it. Event sinks attach through the IBulkStageDeviceEvents source interface. Axis sets
 * pass both ways as CoordinateMask values, so a mask read with GetHomeableAxes can be handed to
 * HomeAxes, and the value from GetLockedAxes can be passed back to SetLockedAxes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("8C005907-78E0-4832-A5AF-E6F0E94F8CE6")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IBulkStageDeviceEvents\0\0")]
	public partial class BulkStageDeviceClass : IBulkStageDevice, BulkStageDevice, IBulkStageDeviceEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Stop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern CoordinateMask GetHomedAxes();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern CoordinateMask GetHomeableAxes();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void HomeAxes([In] CoordinateMask mask);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern CoordinateMask GetLockedAxes();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetLockedAxes([In] CoordinateMask lockedAxes);
	}
}
