namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPositioning2Events_OnNewPositioningBinaryMessageEventHandler([System.Runtime.InteropServices.In()] int State);

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPositioning2Events_OnPositioning2StateChangedEventHandler([System.Runtime.InteropServices.In()] int State);


    /// <summary>
    /// These are positioning event callbacks. DISPID 8965 reports a state change and DISPID 8966
    /// announces a new binary message.
    /// </summary>
    [ComImport()]
    [Guid("C79DB996-5016-4C6A-A331-1AF8E583DF7C")]
    [InterfaceType(((short)(2)))]
    [TypeLibType(((short)(4096)))]
    public interface IPositioning2Events {
        
        /// <summary>
        /// The event OnPositioning2StateChanged (DISPID 8965)
        /// Event interface: IPositioning2Events
        /// </summary>
        [DispId(0x00002305)]
        void OnPositioning2StateChanged([In()] int State);
        
        /// <summary>
        /// The event OnNewPositioningBinaryMessage (DISPID 8966)
        /// Event interface: IPositioning2Events
        /// </summary>
        [DispId(0x00002306)]
        void OnNewPositioningBinaryMessage([In()] int State);
    }
}
