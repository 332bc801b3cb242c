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

	/// <summary>
	/// One reason why an action is not available. The sample loader's type library carries its
	/// own copy of this record; IomTemperatureCompartmentRCW has the same one.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct CauseInfo
	{
		public int causeID;

		[global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
		public string causeDescription;
	}

	/// <summary>
	/// Whether an action is available, and if not, why.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct AvailabilityStatusInfo
	{
		[global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.VariantBool)]
		public bool available;

		[global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)]
		public CauseInfo[] notAvailableCauses;
	}
}
