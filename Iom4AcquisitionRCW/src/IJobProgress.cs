/*
 * Read-only COM view of a job: its filename prefix, output files, source device, state and two
 * byte counts. Every member is a getter bound by vtable slot, so the declared order must stay as
 * it is. A failing HRESULT from any getter is raised as a managed exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("3C660EC3-8C9A-44B1-8EDA-EACE118ED2AA")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IJobProgress
	{
		[DispId(1610678272)]
		string FilenamePrefix
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Marshaled from a SAFEARRAY of BSTRs, so each read yields a managed string array.
		/// </summary>
		[DispId(1610678273)]
		string[] OutputFiles
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
			get;
		}

		/// <summary>
		/// Returned as a plain IUnknown object, so a cast to a typed interface such as
		/// IInsertableDevice succeeds only if the object supports it. Otherwise the cast throws
		/// InvalidCastException.
		/// </summary>
		[DispId(1610678274)]
		object SourceDevice
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		[DispId(1610678275)]
		JobState State
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610678276)]
		bool IsTransferSizeKnown
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Both byte counts are 64-bit. For example, 5,368,709,120 bytes is beyond int's
		/// 2,147,483,647 limit but fits in a long.
		/// </summary>
		[DispId(1610678277)]
		long TotalBytesToTransfer
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610678278)]
		long TotalBytesTransferred
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
}
