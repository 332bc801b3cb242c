/*
 * Declares the callback interface that reports a new beam-blank mode as an int, plus a delegate
 * with the same parameter so managed handlers can be attached to that notification.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("3AC66FE8-3A6C-4988-972D-BF31A64AAE41"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IAutoBeamBlankEvents
	{
		/// <summary>
		/// PreserveSig keeps the void signature as declared instead of mapping HRESULTs to
		/// exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig()]
		void ModeChanged([In] int newAutoBeamBlankMode);
		
	}

	[ComVisible(false)]
	public delegate void IAutoBeamBlankEvents_ModeChangedEventHandler([In] int newAutoBeamBlankMode);
}
