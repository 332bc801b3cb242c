/*
 * Declares the three change notifications that native code sends to subscribers;
 * IDetector2Events_SinkHelper implements it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport]
	[Guid("557D1345-E7A6-442A-920B-D981E2850679")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IDetector2Events
	{
		/// <summary>
		/// PreserveSig keeps each signature exactly as written, with no translation of HRESULTs
		/// into exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void IsAvailableChanged([In] bool IsAvailable);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void IsEnabledChanged([In] bool IsEnabled);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void InsertionStateChanged([In][ComAliasName("IomAcquisitionCoreRCW.DetectorInsertionState")] DetectorInsertionState pValue);
	}
}
