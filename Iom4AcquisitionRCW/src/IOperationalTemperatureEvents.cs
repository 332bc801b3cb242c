/*
 * Sink interface with two callbacks: TemperatureStateChanged carries the new TemperatureState and
 * OptimalTemperatureNotReached takes no arguments. Both are PreserveSig, and their declared order
 * fixes the vtable slots that get called.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("BA20FD90-8725-4124-93AF-202AFA145AA8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOperationalTemperatureEvents
	{

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void TemperatureStateChanged([In] TemperatureState TemperatureState);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[PreserveSig]
		void OptimalTemperatureNotReached();
	}
}
