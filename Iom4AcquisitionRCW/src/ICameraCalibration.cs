/*
 * Declares a COM interface with a read-only default position factor and a read-write calibrated
 * position factor, both doubles.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("A8D979F3-7958-4580-A223-C9A1D2F7F162"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ICameraCalibration
	{
		[DispId(1610678272)]
		double DefaultPositionFactor{ get;}
		
		[DispId(1610678273)]
		double CalibratedPositionFactor{ get;[param: In] set;}
		
	}
}
