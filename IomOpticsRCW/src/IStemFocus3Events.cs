/*
 * A callback interface for STEM focus changes. Each call carries both the focus and the defocus in
 * meters, so a sink receives both values together without a separate read.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IomOpticsRCW
{
	[Guid("80543edd-70b5-4db2-b59c-4fcebdb4d24b"), InterfaceType(1), TypeLibType(16), ComImport]
	public interface IStemFocus3Events
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ObjectiveFocusChanged([In] double focusInMeters, [In] double defocusInMeters);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void IntensityFocusChanged([In] double focusInMeters, [In] double defocusInMeters);
	}
}
