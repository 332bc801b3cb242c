/*
 * Declares a COM class for the probe. ResetTrainedValues takes no arguments, unlike the per-angle
 * UpdateTrainedValue on CapProbeCalibrationClass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("4E908973-2E75-4FA4-A5F5-8FE79E3B4298")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CapProbeClass : ICapProbe, CapProbe
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void ResetTrainedValues();
	}
}
