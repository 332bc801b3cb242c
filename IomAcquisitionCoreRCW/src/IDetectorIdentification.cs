/*
 * Exposes one read-only text property, CommercialName, whose native BStr is converted to a managed
 * string on each read.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport]
	[Guid("7702B083-3829-4A99-8C46-CC799C25E422")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IDetectorIdentification
	{
		[DispId(1610678272)]
		string CommercialName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
}
