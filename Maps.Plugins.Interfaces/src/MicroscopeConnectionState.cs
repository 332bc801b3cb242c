/*
 * Microscope connection states. The numbers are explicit, so existing stored or compared values
 * stay the same when members are added.
 */
namespace Maps.Plugins.Interfaces
{
    public enum MicroscopeConnectionState
    {
        Invalid = 0,
        Disconnected = 1,
        Connected = 2,
        ConnectingInProgress = 3,
        Reconnecting = 4,
        ConnectedReadOnly = 5,
        Initializing = 6,
        ExternallyLocked = 7
    }
}
