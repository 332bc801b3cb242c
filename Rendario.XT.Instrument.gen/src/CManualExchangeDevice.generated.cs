/*
 * Declares the COM contract for a device with two commands, Vent and Pump, and the dispatch-only
 * source interface through which the device reports its overall state and the state of each
 * command. Commands go out through the runtime-callable wrapper, and state changes come back by
 * DispId to a sink that implements IManualExchangeDeviceEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With no InterfaceType attribute, a ComImport interface is treated as dual, so the
    /// declaration order fixes the vtable slots for early-bound calls: Vent comes before Pump,
    /// whatever their DispIds.
    /// </summary>
    [System.Runtime.InteropServices.Guid("890C5EE2-47A3-46BD-8762-AD4536AA2317")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IManualExchangeDevice {
        
        [System.Runtime.InteropServices.DispId(2)]
        void Vent();
        
        [System.Runtime.InteropServices.DispId(4)]
        void Pump();
    }
    
    /// <summary>
    /// Event DispIds 1 to 3 bind to the delegates in ManipulatorManualExchangeDeviceAndMessageListEventHandlers.generated.cs by name and
    /// signature.
    /// </summary>
    [System.Runtime.InteropServices.Guid("181ECE7C-8EEE-4847-AE64-3E1CB2FBA6CC")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IManualExchangeDeviceEvents {
        
        /// <summary>
        /// This is a pure dispinterface, so each handler is matched only by its DispId and argument
        /// type, never by position.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void OnStateChanged([System.Runtime.InteropServices.In()] Rendario.XT.Instrument.gen.ManualExchangeDeviceState State);
        
        [System.Runtime.InteropServices.DispId(2)]
        void OnVentStateChanged([System.Runtime.InteropServices.In()] Rendario.XT.Instrument.gen.CommandState VentState);
        
        [System.Runtime.InteropServices.DispId(3)]
        void OnPumpStateChanged([System.Runtime.InteropServices.In()] Rendario.XT.Instrument.gen.CommandState PumpState);
    }
}
