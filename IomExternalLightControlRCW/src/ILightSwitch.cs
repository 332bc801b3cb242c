using System;
using System.Runtime.InteropServices;

namespace IomExternalLightControlRCW
{
	/// <summary>
	/// The light switch object handed out by IExternalLightControl.ExternalLightState. No caller
	/// uses a member of it; its state changes arrive through ILightSwitchEvents.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ILightSwitch
	{
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface coLightSwitch : ILightSwitch, ILightSwitchEvents_Event
	{
	}
}
