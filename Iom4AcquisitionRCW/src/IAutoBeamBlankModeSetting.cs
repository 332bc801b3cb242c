/*
 * Declares a COM interface with a single Dispose method in its only slot. It does not derive from
 * IDisposable, so a using statement cannot call it; callers must invoke Dispose themselves.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("542BEBDA-F0FA-4B3A-ADC8-D83BE12CF524"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IAutoBeamBlankModeSetting
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Dispose();
		
	}
}
