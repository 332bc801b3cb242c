namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Both events are dispatch-only, and they use PreserveSig so that no HRESULT is translated on
    /// the callback.
    /// </summary>
    [ComImport()]
    [Guid("051A2469-29C6-4CEA-AEBB-89E53E2BCF0E")]
    [InterfaceType(((short)(2)))]
    [TypeLibType(((short)(4096)))]
    public interface IPoletipAccessoryControlEvents {
        
        /// <summary>
        /// The event EvStateChanged (DISPID 1)
        /// Event interface: IPoletipAccessoryControlEvents
        /// </summary>
        [PreserveSig]
        [DispId(0x00000001)]
        void EvStateChanged(int eventID, enPLAState State);
        
        /// <summary>
        /// The event EvStatusChanged (DISPID 2)
        /// Event interface: IPoletipAccessoryControlEvents
        /// </summary>
        [PreserveSig]
        [DispId(0x00000002)]
        void EvStatusChanged(int eventID, enStageStatus Status);
    }
}
