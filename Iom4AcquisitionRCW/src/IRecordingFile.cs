/*
 * Configures a recording's output file through a filename prefix, a relative path and an integer
 * file format, plus a boolean test per format. Strings cross the boundary as BSTRs. Accessors keep
 * their declared order because calls bind by vtable slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("589A0839-1CBB-45FC-8159-A87EC19200D9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRecordingFile
	{
		[DispId(1610678272)]
		string FilenamePrefix
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610678274)]
		string RelativePath
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// In C# this member is an indexer, written as file[format]. IndexerName keeps its metadata
		/// name as SupportsFileFormat, so COM and other languages see get_SupportsFileFormat.
		/// </summary>
		[IndexerName("SupportsFileFormat")]
		[DispId(1610678276)]
		bool this[[In] int format]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The setter takes the value in only, and a failing HRESULT from the native setter is
		/// raised as a managed exception.
		/// </summary>
		[DispId(1610678277)]
		int FileFormat
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}
	}
}
