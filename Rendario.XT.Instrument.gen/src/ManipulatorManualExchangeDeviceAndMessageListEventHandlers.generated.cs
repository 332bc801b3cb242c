/*
 * Declares managed delegate types for the events of the manipulator, manual exchange device and
 * message list interfaces, one for each event method. Each delegate carries the same parameter
 * list and In attributes as the method it mirrors. ComVisible(false) on every delegate keeps them
 * out of COM exports, so only managed subscribers use them.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The three manipulator handlers take typed enums, so they match IManipulatorEvents and not
    /// the two-int form of IManipulatorFclEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IManipulatorEvents_OnFunctionalityStateChangedEventHandler([System.Runtime.InteropServices.In()] enManipulatorFunctionalityState functionalstate);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IManipulatorEvents_OnPositionChangedEventHandler([System.Runtime.InteropServices.In()] enManipulatorCoordinateSystem Coordinates);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IManipulatorEvents_OnProcessingStateChangedEventHandler([System.Runtime.InteropServices.In()] enManipulatorProcessingState proccessingstate);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IManualExchangeDeviceEvents_OnPumpStateChangedEventHandler(
                [System.Runtime.InteropServices.In()] CommandState PumpState);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IManualExchangeDeviceEvents_OnStateChangedEventHandler(
                [System.Runtime.InteropServices.In()] ManualExchangeDeviceState State);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IManualExchangeDeviceEvents_OnVentStateChangedEventHandler(
                [System.Runtime.InteropServices.In()] CommandState VentState);
    
    /// <summary>
    /// This handler takes no arguments, matching OnMessageListEmptied. The added and retracted
    /// handlers below carry only the entry ID, which is the int that IMessageList.get_ItemByID
    /// accepts.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMessageListEvents_OnMessageListEmptiedEventHandler();
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMessageListEvents_OnMessageListEntryAddedEventHandler(
                [System.Runtime.InteropServices.In()] int ID);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMessageListEvents_OnMessageListEntryRetractedEventHandler(
                [System.Runtime.InteropServices.In()] int ID);
}
