using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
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
