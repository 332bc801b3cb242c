using System;
using System.Runtime.InteropServices;

namespace IomAcquisitionCameraRCW
{
    /// <summary>
    /// Declaring the interface with CoClass lets C# code write new FalconEC(), which the compiler
    /// turns into creating a FalconECClass.
    /// </summary>
    [ComImport]
	[Guid("5F2C54CB-BF5F-4944-9EFC-A4C09E3393C6")]
	[CoClass(typeof(FalconECClass))]
	public interface FalconEC: IFalconEC, ICameraDetector2Events_Event
	{
	}
}
