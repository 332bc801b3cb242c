/*
 * Exposes one read-only IsOperational value of type OperationalStatusInfo through an
 * IUnknown-based COM interface, and a failing HRESULT is raised as an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("791E8FDB-B86C-488E-BFA0-28D641845436")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOperationalStatus
	{
		[DispId(1610678272)]
		OperationalStatusInfo IsOperational
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
}
