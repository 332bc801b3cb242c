/*
 * Declares a read-only COM interface that returns the sensor size as a Size2dInt, and the physical
 * and calibrated pixel sizes as Size2dDouble.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("F252F19C-EBEB-4CAD-A25E-B5D5AFF34069"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ICameraInformation
	{
		[DispId(1610678272)]
		Size2dInt SensorSize{ get;}
		
		[DispId(1610678273)]
		Size2dDouble PhysicalPixelSize{ get;}
		
		[DispId(1610678274)]
		Size2dDouble CalibratedPixelSize{ get;}
		
	}
}
