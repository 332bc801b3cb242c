/*
 * Declares a COM interface for choosing among blanker shutters. It offers a per-shutter support
 * query, a selection method, and read-only access to the current selection and two capability
 * flags.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("02964501-101F-4B30-AF7D-0FCEDCB5BA97"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IBlankerShutterControl
	{
		/// <summary>
		/// The IndexerName makes this the SupportsSystemShutter property for COM, while C# reads it
		/// as obj[shutter].
		/// </summary>
		[IndexerName("SupportsSystemShutter")]
		[DispId(1610678272)]
		bool this[[In] SystemBlankerShutters shutter]{ get;}
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SelectShutter([In] SystemBlankerShutters shutter);
		
		[DispId(1610678274)]
		SystemBlankerShutters SelectedShutter{ get;}
		
		[DispId(1610678275)]
		bool ControlsIdleState{ get;}
		
		[DispId(1610678276)]
		bool SupportsImmediateChange{ get;}
		
	}
}
