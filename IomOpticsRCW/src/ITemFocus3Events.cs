/*
 * A callback interface for TEM focus changes that delivers focus and defocus together, both in
 * meters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[Guid("cb144c24-35b1-4739-954d-d95870e30383"), ComImport, TypeLibType(16), InterfaceType(1)]
	public interface ITemFocus3Events
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FocusChanged([In] double focusInMeters, [In] double defocusInMeters);
	}
}
