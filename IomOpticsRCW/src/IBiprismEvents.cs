namespace IomOpticsRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Callback order defines the vtable; an implementing sink must keep every method, even if
    /// unused.
    /// </summary>
    [Guid("96744A80-0603-4FC7-9C23-F7EF25A11B0C")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBiprismEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BiprismStateChanged([In] enBiprismState State);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BiprismVoltageStateChanged([In] enBiprismVoltageState State);
        /// <summary>
        /// Voltage and rotation each report both a state change and a value change, so a listener
        /// may need both to follow progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BiprismVoltageChanged([In] double Voltage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BiprismRotationStateChanged([In] enBiprismRotationState State);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BiprismRotationChanged([In] double Angle);
    }
    
#if IOMOPTICS_REPEATED_DELEGATES // repeated in IBiprismEvents_EventProvider.cs, which is built
    /// <summary>
    /// Each delegate matches one callback's signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBiprismEvents_BiprismRotationChangedEventHandler([In] double Angle);
    
    [ComVisible(false)]
    public delegate void IBiprismEvents_BiprismRotationStateChangedEventHandler([In] enBiprismRotationState State);
    
    [ComVisible(false)]
    public delegate void IBiprismEvents_BiprismStateChangedEventHandler([In] enBiprismState State);
    
    [ComVisible(false)]
    public delegate void IBiprismEvents_BiprismVoltageChangedEventHandler([In] double Voltage);
    
    [ComVisible(false)]
    public delegate void IBiprismEvents_BiprismVoltageStateChangedEventHandler([In] enBiprismVoltageState State);
#endif
}
