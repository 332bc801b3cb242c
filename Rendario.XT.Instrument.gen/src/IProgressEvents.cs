namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IProgressEvents_OnInProgressChangedEventHandler([System.Runtime.InteropServices.In()] bool InProgress);

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IProgressEvents_OnProgressChangedEventHandler([System.Runtime.InteropServices.In()] int percent);


    /// <summary>
    /// These are progress callbacks, delivered through dispatch with PreserveSig.
    /// </summary>
    [ComImport()]
    [Guid("364FAC49-0904-4C0F-819A-7F15A1AF69FE")]
    [InterfaceType(((short)(2)))]
    [TypeLibType(((short)(4096)))]
    public interface IProgressEvents {
        
        /// <summary>
        /// The event OnInProgressChanged (DISPID 1)
        /// Event interface: IProgressEvents
        /// </summary>
        [PreserveSig]
        [DispId(0x00000001)]
        void OnInProgressChanged([In()] bool InProgress);
        
        /// <summary>
        /// The event OnProgressChanged (DISPID 2)
        /// Event interface: IProgressEvents
        /// </summary>
        [PreserveSig]
        [DispId(0x00000002)]
        void OnProgressChanged([In()] int percent);
    }
}
