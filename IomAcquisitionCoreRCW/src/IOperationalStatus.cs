/*
 * Exposes a read-only IsOperational property that returns an OperationalStatusInfo value from the
 * native object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport]
	[Guid("4E8314B1-75A7-4C4E-9EE5-037650622749")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IOperationalStatus
	{
		[DispId(1610678272)]
		OperationalStatusInfo IsOperational
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
