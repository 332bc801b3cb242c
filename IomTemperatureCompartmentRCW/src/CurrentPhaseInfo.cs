/*
 * Phase snapshot of three 32-bit ints at offsets 0, 4 and 8, twelve bytes in all, so Pack = 4 adds
 * no padding.
 */
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Pack = 4)]
	[global::System.Runtime.InteropServices.Guid("47913D85-2526-48F4-B6F3-D9C118715CD6")]
	public struct CurrentPhaseInfo
	{
		public int phaseIndex;

		public int estimatedRemainingTime;

		public int elapsedTime;
	}
}
