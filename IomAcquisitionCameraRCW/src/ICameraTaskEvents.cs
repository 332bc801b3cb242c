/*
 * Describes the callback interface invoked when a task's state changes or an error occurs. It
 * comes with delegate types whose signatures match those two callbacks, for handling them in
 * managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomAcquisitionCameraRCW
{
	[Guid("5F078A13-58CB-4AA9-BD92-987F32BD9316")]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICameraTaskEvents : IomAcquisitionCoreRCW.ITaskEvents
	{
		/// <summary>
		/// PreserveSig stops the runtime from turning an HRESULT into an exception on these
		/// callbacks. The new state arrives by value as the TaskState enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnStateChanged([ComAliasName("IomAcquisitionCoreLib.TaskState")] IomAcquisitionCoreRCW.TaskState argTaskState);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnError();
	}
	[ComVisible(false)]
	public delegate void ICameraTaskEvents_OnErrorEventHandler();

	[ComVisible(false)]
	public delegate void ICameraTaskEvents_OnStateChangedEventHandler([ComAliasName("IomAcquisitionCoreLib.TaskState")] IomAcquisitionCoreRCW.TaskState argTaskState);
}
