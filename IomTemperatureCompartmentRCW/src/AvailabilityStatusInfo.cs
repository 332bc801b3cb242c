/*
 * Availability record that IsAvailable methods return by value, holding a flag and an array of
 * CauseInfo records.
 */
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Pack = 4)]
	[global::System.Runtime.InteropServices.Guid("487361D8-D6EA-4712-854E-285E6E36D9B7")]
	public struct AvailabilityStatusInfo
	{
		[global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.VariantBool)]
		public bool available;

		/// <summary>
		/// The array is marshaled as a SAFEARRAY of records, so CauseInfo carries its own GUID to
		/// identify the element type.
		/// </summary>
		[global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_RECORD)]
		public CauseInfo[] notAvailableCauses;
	}
}
