/*
 * Cause record held in AvailabilityStatusInfo arrays: an integer ID plus a BSTR description.
 */
using System.Runtime.InteropServices;

namespace IomTemperatureCompartmentRCW
{
	[global::System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Pack = 8)]
	[global::System.Runtime.InteropServices.Guid("7E8990C0-8365-428C-B35F-18DD6BEA424B")]
	public struct CauseInfo
	{
		public int causeID;

		/// <summary>
		/// With Pack = 8, this BSTR pointer sits at offset 8 on 64-bit, after four bytes of
		/// padding.
		/// </summary>
		[global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
		public string causeDescription;
	}
}
