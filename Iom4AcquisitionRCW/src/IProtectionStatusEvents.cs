/*
 * Sink interface that delivers one ProtectionStatusInfo record per ProtectionChanged call.
 * PreserveSig keeps the native signature with no HRESULT check.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("2E2E5E0B-B766-4E6B-AEAB-C1F03F1F8813")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IProtectionStatusEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void ProtectionChanged([In] ProtectionStatusInfo info);
	}
}
