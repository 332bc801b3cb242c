/*
 * Declares the managed COM import for an insertable device. It has two capability flags, a
 * read-only insertion state, and calls that start an insert or a retract. The interface is
 * IUnknown-based, so calls bind by vtable slot and the members must keep their declared order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("893E99F4-F034-42D4-A66C-243C79F68AC5")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IInsertableDevice
	{
		[DispId(1610678272)]
		bool SupportsInterruptibleInsert
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610678273)]
		bool SupportsInterruptibleRetract
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610678274)]
		InsertionState InsertionState
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Returns an untyped COM object, which callers cast to the interface they need. A failing
		/// HRESULT from this call or from StartRetract is raised as a managed exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object StartInsert();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object StartRetract();
	}
}
