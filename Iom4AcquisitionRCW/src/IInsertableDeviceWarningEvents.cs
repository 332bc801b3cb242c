/*
 * Sink interface with two parameterless callbacks, one for an open and one for a close vacuum-seal
 * failure. Both are PreserveSig, so no HRESULT is checked, and their declared order fixes the
 * vtable slots that get called.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("1AB4C016-5228-4CEA-9996-596E508F5A7C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IInsertableDeviceWarningEvents
	{

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void OpenVacuumSealFailed();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void CloseVacuumSealFailed();
	}
}
