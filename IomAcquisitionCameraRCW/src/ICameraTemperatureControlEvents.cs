/*
 * Declares the single callback through which temperature control reports a new state value, along
 * with a matching delegate type for handling it in managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace IomAcquisitionCameraRCW
{
	[Guid("FE422786-AB71-45FE-AFDC-7C51AB7A7547")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	public interface ICameraTemperatureControlEvents
	{
		/// <summary>
		/// The state is passed in by value as a CameraTemperatureControlState enum. Because of
		/// PreserveSig, no HRESULT is mapped to an exception for this callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void StateChanged([In][ComAliasName("IomAcquisitionCameraRCW.CameraTemperatureControlState")] CameraTemperatureControlState pValue);
	}
	[ComVisible(false)]
	public delegate void ICameraTemperatureControlEvents_StateChangedEventHandler([In][ComAliasName("IomAcquisitionCameraRCW.CameraTemperatureControlState")] CameraTemperatureControlState pValue);
}
