/*
 * Declares the loadlock exchange device COM wrapper, the id of its state-change event, and its ten
 * states numbered 0 to 9. Through IExchangeDevice it offers GetName and GetState. GetState returns
 * the shared ExchangeDeviceState type, which is distinct from the LoadlockExchangeDeviceState enum
 * defined here, so the two must not be cast into each other blindly.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// This is the only event id, with value 1.
    /// </summary>
    public enum LoadlockExchangeDeviceEventIds {
        
        LoadlockExchangeDeviceEventIds_LoadlockExchangeStateChanged = 1,
    }

    /// <summary>
    /// The values follow declaration order from Idle at 0 to Finish at 9. They cross the COM
    /// boundary as plain numbers, so inserting a state in the middle would shift every later value.
    /// </summary>
    public enum LoadlockExchangeDeviceState {
        
        /// <summary>
        /// Idle is 0, so a default-initialized field of this type reads as Idle.
        /// </summary>
        LoadlockExchangeDeviceState_LoadlockIdle = 0,
        
        LoadlockExchangeDeviceState_LoadlockVerifyHolder = 1,
        
        LoadlockExchangeDeviceState_LoadlockPrepare = 2,
        
        LoadlockExchangeDeviceState_LoadlockPumping = 3,
        
        LoadlockExchangeDeviceState_LoadlockOpening = 4,
        
        LoadlockExchangeDeviceState_LoadlockLoading = 5,
        
        LoadlockExchangeDeviceState_LoadlockUnloading = 6,
        
        LoadlockExchangeDeviceState_LoadlockClosing = 7,
        
        LoadlockExchangeDeviceState_LoadlockVenting = 8,
        
        LoadlockExchangeDeviceState_LoadlockFinish = 9,
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B58F46DE-5C0E-4331-9658-2A96FCB17894")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.ILoadlockExchangeDeviceEvents\0\0")]
    public partial class LoadlockExchangeDeviceClass : ILoadlockExchangeDevice, LoadlockExchangeDevice, ILoadlockExchangeDeviceEvents_Event, IExchangeDevice {
        
        // Implement IExchangeDevice.GetName
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        // Implement IExchangeDevice.GetState
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ExchangeDeviceState GetState();
    }
}
