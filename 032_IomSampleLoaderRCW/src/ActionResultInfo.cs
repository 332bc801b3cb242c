// The availability and cause records are the ones of IomTemperatureCompartmentRCW; the control
// actions of both servers hand the same records.
global using AvailabilityStatusInfo = IomTemperatureCompartmentRCW.AvailabilityStatusInfo;
global using CauseInfo = IomTemperatureCompartmentRCW.CauseInfo;
using System.Runtime.InteropServices;

namespace IomSampleLoaderRCW
{
	/// <summary>
	/// What Wait returns and ActionCompleted carries: how the action ended and, when it did not
	/// succeed, the cause reported by the server.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct ActionResultInfo
	{
		public enControlActionResult result;

		public CauseInfo failureCause;
	}
}
