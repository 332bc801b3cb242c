namespace IomUserDoorHatchRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The state of a user door or hatch, such as the enclosure door or the clamshell door of the
    /// stage.
    /// </summary>
    public enum enHatchState
    {
        hatchUnknown = 0,
        hatchClosed = 1,
        hatchOpening = 2,
        hatchOpen = 3,
        hatchClosing = 4
    }

    /// <summary>
    /// A door or hatch a client may open and close when control is allowed. Opening and closing
    /// are started and then waited for.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IUserDoorHatch
    {
        enHatchState State { get; }

        bool IsControlAllowed { get; }

        void StartOpen();

        void WaitForOpened();

        void StartClose();

        void WaitForClosed();
    }

    /// <summary>
    /// Outgoing interface of a door or hatch: its state and whether control is allowed.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IUserDoorHatchEvents
    {
        void OnDoorHatchStateChanged([In] enHatchState state);

        void OnIsControlAllowedChanged([In] bool isControlAllowed);
    }

    [ComVisible(false)]
    public delegate void IUserDoorHatchEvents_OnDoorHatchStateChangedEventHandler([In] enHatchState state);

    [ComVisible(false)]
    public delegate void IUserDoorHatchEvents_OnIsControlAllowedChangedEventHandler([In] bool isControlAllowed);

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IUserDoorHatchEvents_Event
    {
        event IUserDoorHatchEvents_OnDoorHatchStateChangedEventHandler OnDoorHatchStateChanged;
        event IUserDoorHatchEvents_OnIsControlAllowedChangedEventHandler OnIsControlAllowedChanged;
    }
}
