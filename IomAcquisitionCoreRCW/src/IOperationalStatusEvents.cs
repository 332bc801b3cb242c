/*
 * Declares the single callback that carries an OperationalStatusInfo.
 * IOperationalStatusEvents_SinkHelper implements it, and PreserveSig keeps the signature as
 * written.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport]
	[Guid("C3CB8BF4-ADDF-4AFA-870A-614BD52CE83A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IOperationalStatusEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void IsOperationalChanged([In] OperationalStatusInfo statusInfo);
	}
}
