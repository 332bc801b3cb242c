/*
 * Declares the dispatch-only callbacks for the gas set. They report its state, the gas application
 * name as a BSTR, and whether inject and purge are allowed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComImport]
[InterfaceType(2)]
[TypeLibType(4096)]
[Guid("29AC456B-6C16-4559-B1AF-2876337AAC65")]
public interface IMultiGisGasesEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void OnStateChanged([In] MultiGisGasesState State);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	void OnGasApplicationChanged([In][MarshalAs(UnmanagedType.BStr)] string GasApplicationName);

	/// <summary>
	/// Each permission arrives as its own bool event.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	void OnInjectAllowedChanged([In] bool InjectAllowed);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void OnPurgeAllowedChanged([In] bool PurgeAllowed);
}
