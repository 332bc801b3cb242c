/*
 * Recommendation record holding a VARIANT_BOOL flag and a BSTR message, laid out with Pack = 8.
 */
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Pack = 8)]
	[global::System.Runtime.InteropServices.Guid("D1F698AC-893B-4CF2-9A95-F05E0D443BF4")]
	public struct CryoCycleRecommendation
	{
		/// <summary>
		/// VARIANT_BOOL is two bytes with true as -1. On 64-bit the message pointer then starts at
		/// offset 8.
		/// </summary>
		[global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.VariantBool)]
		public bool recommended;

		[global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
		public string message;
	}
}
