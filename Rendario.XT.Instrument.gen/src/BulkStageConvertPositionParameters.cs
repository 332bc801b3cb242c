/*
 * Holds the same three inputs that BulkStageNavigationClass.ConvertPositionToCoordinates takes as
 * separate arguments. Both sample names marshal as BSTRs, and the order of the fields fixes the
 * native layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct BulkStageConvertPositionParameters
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string fromSample;

		[MarshalAs(UnmanagedType.BStr)]
		public string ToSample;

		public ConvertPositionParameters GenericParameters;
	}
}
