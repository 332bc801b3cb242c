/*
 * Declares the callback interface that passes the newly selected shutter, and a delegate with the
 * same parameter for managed handlers. The callback keeps its declared void signature under
 * PreserveSig.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("7A8A17EC-8FDB-48F1-B3F0-FF1A55A7AC4E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IBlankerShutterControlEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig()]
		void SelectedShutterChanged([In] SystemBlankerShutters shutter);
		
	}

	[ComVisible(false)]
	public delegate void IBlankerShutterControlEvents_SelectedShutterChangedEventHandler([In] SystemBlankerShutters shutter);
}
