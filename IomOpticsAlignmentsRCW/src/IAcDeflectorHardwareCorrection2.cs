using System;
using System.Runtime.InteropServices;

namespace IomOpticsAlignmentsRCW
{
	/// <summary>
	/// The hardware correction of the AC deflectors for the coarse attenuator: the switch index
	/// range and the correction data of each index.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IAcDeflectorHardwareCorrection2
	{
		uint CurrentCoarseAttenuatorSwitchIndex { get; }

		uint MinimumCoarseAttenuatorSwitchIndex { get; }

		uint MaximumCoarseAttenuatorSwitchIndex { get; }

		[return: MarshalAs(UnmanagedType.Interface)]
		IAcDeflectorHardwareCorrectionData get_CorrectionsForSpecificCoarseAttenuatorSwitchIndex([In] uint switchIndex);
	}

	/// <summary>
	/// The correction values of one switch index, one for each AC deflector.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IAcDeflectorHardwareCorrectionData
	{
		double get_CorrectionValue([In] enAcDeflector deflector);
	}
}
