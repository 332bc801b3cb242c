/*
 * Starts and stops recording through an IUnknown-based COM interface, and a failing HRESULT from
 * either call is raised as a managed exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("68E1DAF0-9FE8-4155-B614-D88C55E1885D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRecordingControl
	{
		/// <summary>
		/// Returns an untyped COM object, which callers cast to the interface they need.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object StartRecording();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StopRecording();
	}
}
