/*
 * A sink implements this interface to receive each InsertionState passed to InsertionStateChanged.
 * PreserveSig keeps the native signature, so no HRESULT is checked or turned into an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("46AD0AF5-E53D-4C8E-8869-DE0BB773D3E8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IInsertableDeviceEvents
	{

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void InsertionStateChanged([In] InsertionState insertState);
	}
}
