namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPlaInsertTypeModeEvents_OnAbortableChangedEventHandler([System.Runtime.InteropServices.In()] bool Value);

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPlaInsertTypeModeEvents_OnControllableChangedEventHandler([System.Runtime.InteropServices.In()] bool Value);

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPlaInsertTypeModeEvents_OnErrorEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPlaInsertTypeModeEvents_OnFinishedEventHandler();

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPlaInsertTypeModeEvents_OnStateAllowedChangedEventHandler([System.Runtime.InteropServices.In()] enPla1InsertType State);

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPlaInsertTypeModeEvents_OnStateDisallowedChangedEventHandler([System.Runtime.InteropServices.In()] enPla1InsertType State);

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPlaInsertTypeModeEvents_OnTargetValueChangedEventHandler([System.Runtime.InteropServices.In()] enPla1InsertType State);

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPlaInsertTypeModeEvents_OnValueChangedEventHandler([System.Runtime.InteropServices.In()] enPla1InsertType State);

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IPlaInsertTypeModeEvents__OnSynchronizedChangedEventHandler([System.Runtime.InteropServices.In()] int Value);


    /// <summary>
    /// This is a dispatch-only source interface (InterfaceType 2), so events arrive through
    /// IDispatch and DISPIDs, not through vtable order. The declaration order here does not match
    /// the DISPID order, and that is harmless.
    /// </summary>
    [ComImport()]
    [Guid("C9BCB1E6-D577-425E-BAC3-DCCFF9C5D143")]
    [InterfaceType(((short)(2)))]
    [TypeLibType(((short)(4096)))]
    public interface IPlaInsertTypeModeEvents {
        
        /// <summary>
        /// The event _OnSynchronizedChanged (DISPID 1)
        /// Event interface: IPlaInsertTypeModeEvents
        /// </summary>
        [DispId(0x00000001)]
        void _OnSynchronizedChanged([In()] int Value);
        
        /// <summary>
        /// The event OnValueChanged (DISPID 4)
        /// Event interface: IPlaInsertTypeModeEvents
        /// </summary>
        [DispId(0x00000004)]
        void OnValueChanged([In()] enPla1InsertType State);
        
        /// <summary>
        /// The event OnTargetValueChanged (DISPID 5)
        /// Event interface: IPlaInsertTypeModeEvents
        /// </summary>
        [DispId(0x00000005)]
        void OnTargetValueChanged([In()] enPla1InsertType State);
        
        /// <summary>
        /// The event OnFinished (DISPID 9)
        /// Event interface: IPlaInsertTypeModeEvents
        /// </summary>
        [DispId(0x00000009)]
        void OnFinished();
        
        /// <summary>
        /// The event OnControllableChanged (DISPID 2)
        /// Event interface: IPlaInsertTypeModeEvents
        /// </summary>
        [DispId(0x00000002)]
        void OnControllableChanged([In()] bool Value);
        
        /// <summary>
        /// The event OnAbortableChanged (DISPID 3)
        /// Event interface: IPlaInsertTypeModeEvents
        /// </summary>
        [DispId(0x00000003)]
        void OnAbortableChanged([In()] bool Value);
        
        /// <summary>
        /// The event OnStateAllowedChanged (DISPID 6)
        /// Event interface: IPlaInsertTypeModeEvents
        /// </summary>
        [DispId(0x00000006)]
        void OnStateAllowedChanged([In()] enPla1InsertType State);
        
        /// <summary>
        /// The event OnStateDisallowedChanged (DISPID 7)
        /// Event interface: IPlaInsertTypeModeEvents
        /// </summary>
        [DispId(0x00000007)]
        void OnStateDisallowedChanged([In()] enPla1InsertType State);
        
        /// <summary>
        /// The event OnError (DISPID 8)
        /// Event interface: IPlaInsertTypeModeEvents
        /// </summary>
        [DispId(0x00000008)]
        void OnError([In()] [MarshalAs(UnmanagedType.Error)] int Error);
    }
}
