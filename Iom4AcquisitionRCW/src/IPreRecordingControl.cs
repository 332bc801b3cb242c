/*
 * Reads and sets an integer PreRecordingLength and calls StartPreRecording through an
 * IUnknown-based COM interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("62173447-6949-4A1B-94EF-8C7D3A9E8A9C")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPreRecordingControl
	{
		[DispId(1610678272)]
		int PreRecordingLength
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			// The value is passed in only, and a failing HRESULT from the native setter is raised
			// as a managed exception.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StartPreRecording();
	}
}
