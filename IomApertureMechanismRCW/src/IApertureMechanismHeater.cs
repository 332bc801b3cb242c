namespace IomApertureMechanismRCW {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The heater of an aperture mechanism, reached through IApertureMechanism2.Heater. No caller
    /// uses a member of it; its temperature state arrives through IApertureMechanismHeaterEvents.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IApertureMechanismHeater {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface CoApertureMechanismHeater : IApertureMechanismHeater, IApertureMechanismHeaterEvents_Event {
    }
}
