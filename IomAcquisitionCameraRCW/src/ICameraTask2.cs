/*
 * Declares how managed code reaches a native camera task through COM. The task's shared lifecycle
 * calls (state query, startability check, start, stop, abort, wait) come first, followed by a
 * frame count that can be read and written and a camera context that can be fetched and replaced.
 * Each call is dispatched by vtable position, so the order in which members are declared is the
 * binary contract.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomAcquisitionCameraRCW
{
	/// <summary>
	/// The interface is IUnknown-based, so .NET interface inheritance does not supply the base task
	/// slots. The base members are therefore redeclared with new, ahead of the camera-specific
	/// members, so that they occupy the leading vtable positions.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("A0C60DEF-D9A6-4FE2-8A47-69F90BEE5AEE")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICameraTask2 : IomAcquisitionCoreRCW.ITask
	{
		[DispId(1610743808)]
		[ComAliasName("IomAcquisitionCoreLib.TaskState")]
		new IomAcquisitionCoreRCW.TaskState State
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: ComAliasName("IomAcquisitionCoreLib.TaskState")]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new bool IsStartable();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void Start();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void Stop();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void Abort();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void Wait();

		[DispId(1610809344)]
		int NumberOfFrames
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// GetContext and SetContext pass the context as a raw COM interface pointer, which the
		/// runtime wraps on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICameraContext2 GetContext();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetContext([In][MarshalAs(UnmanagedType.Interface)] ICameraContext2 pIContext);
	}
}
