/*
 * Lets managed code write new FalconEC() and get a FalconECClass COM object through this
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
    [ComImport]
	[Guid("987042D3-B3B4-441F-90B3-879F0D9E7DB7")]
	[CoClass(typeof(FalconECClass))]
	public interface FalconEC: IFalconEC, ICameraDetector2Events_Event
	{
	}
}
