/*
 * Exposes one WaitForCompleted call on an IUnknown-based COM object, and a failing HRESULT from
 * that call is raised as a managed exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("26B282F6-F9C1-4A9F-8CFF-F1A741D92147")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IInsertableDeviceTracker
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void WaitForCompleted();
	}
}
