/*
 * Declares a manual exchange device COM wrapper and its five states, from 0 Unknown through 4
 * Vented. Vent and Pump are its two commands and carry DispIds. GetName and GetState come from
 * IExchangeDevice and return the shared ExchangeDeviceState, not ManualExchangeDeviceState.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Unknown is 0, so a default-initialized field of this type reads as Unknown rather than as
    /// any pumped or vented state.
    /// </summary>
    public enum ManualExchangeDeviceState {
        
        ManualExchangeDeviceState_Unknown = 0,
        
        ManualExchangeDeviceState_Pumping = 1,
        
        ManualExchangeDeviceState_Pumped = 2,
        
        ManualExchangeDeviceState_Venting = 3,
        
        ManualExchangeDeviceState_Vented = 4,
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IManualExchangeDeviceEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("DCF1BA78-8FF5-4D72-9EB8-4022B98C446B")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class ManualExchangeDeviceClass : IManualExchangeDevice, ManualExchangeDevice, IManualExchangeDeviceEvents_Event, IExchangeDevice {
        
        /// <summary>
        /// Takes no arguments and returns no value, so errors show up only as exceptions raised
        /// from a failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Vent();
        
        /// <summary>
        /// Mirrors Vent, with no arguments and no result, under DispId 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void Pump();
        
        // Implement IExchangeDevice.GetName
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        // Implement IExchangeDevice.GetState
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ExchangeDeviceState GetState();
    }
}
