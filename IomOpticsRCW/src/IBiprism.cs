namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// A biprism: its state and whether it can be rotated by motor. Rotation, voltage and service
    /// are reached through IBiprismRotation, IBiprismVoltage and IBiprismService; the state
    /// changes arrive through IBiprismEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBiprism
    {
        enBiprismState State { get; }

        bool IsMotorizedRotationAvailable { get; }
    }
}
