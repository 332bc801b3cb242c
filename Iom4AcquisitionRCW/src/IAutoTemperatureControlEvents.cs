/*
 * Declares the callback interface reporting whether automatic temperature control is on, and a
 * delegate with a matching parameter for managed handlers.
 */
namespace Iom4AcquisitionRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport(), Guid("E3F0E8FE-4572-4463-9AF8-A795E5B89769"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IAutoTemperatureControlEvents
	{
		/// <summary>
		/// With no MarshalAs, this bool crosses the COM boundary as a VARIANT_BOOL, so the native
		/// caller must pass that type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig()]
		void AutoTemperatureControlStateChanged([In] bool autoTemperatureCtrlOn);
		
	}

	[ComVisible(false)]
	public delegate void IAutoTemperatureControlEvents_AutoTemperatureControlStateChangedEventHandler([In] bool autoTemperatureCtrlOn);
}
