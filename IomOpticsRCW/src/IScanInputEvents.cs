/*
 * A COM callback interface for two scan input notifications: one when a new ScanInput is selected,
 * and one when a change in allowed state is reported.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[Guid("5770CADF-3D4A-41A5-B239-87A19646D4CD"), TypeLibType(16), ComImport, InterfaceType(1)]
	public interface IScanInputEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SelectedScanInputChanged([In] [ComAliasName("IomOpticsRCW.ScanInput")] ScanInput State);

		/// <summary>
		/// COM interop marshals this bool as a VARIANT_BOOL by default, and the runtime converts it
		/// back to a .NET bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IsAllowedChanged([In] bool allowed);
	}
}
