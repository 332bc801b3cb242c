/*
 * Gives read-only COM access to a TemperatureState value. The property and its enum type share a
 * name, which C# resolves from context.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	[Guid("318B1232-E054-42AB-88A4-CB8D7BC0D5A1")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOperationalTemperature
	{
		[DispId(1610678272)]
		TemperatureState TemperatureState
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
}
