/*
 * Declares the SuperX detector event sink that a native detector calls back into. It reports
 * changes to availability, enabled state, insertion state and connection, each with its new value,
 * and adds managed delegate types with matching signatures.
 */
namespace IomAcquisitionEdxRCW 
{ 
    using System; 
    using System.Runtime.CompilerServices; 
    using System.Runtime.InteropServices; 
    using IomAcquisitionCoreRCW; 

    [ComImport()]
    [Guid("533EE68A-B882-4242-A93D-4EDF4D8B5CAF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXDetectorEvents : IDetector2Events
    {
        /// <summary>
        /// PreserveSig keeps each void callback as declared, and the [In] bool parameters marshal
        /// as VARIANT_BOOL, the COM interop default for bool.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsAvailableChanged([In] bool IsAvailable);
        
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsEnabledChanged([In] bool IsEnabled);
        
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertionStateChanged([In] [ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")] DetectorInsertionState pValue);
        
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConnectedChanged([In] bool IsConnected);
    }


    /// <summary>
    /// ComVisible(false) keeps these delegate types hidden from COM; each one mirrors a single
    /// callback, so a handler receives the same arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISuperXDetectorEvents_ConnectedChangedEventHandler([In] bool IsConnected);

    [ComVisible(false)]
    public delegate void ISuperXDetectorEvents_InsertionStateChangedEventHandler([In] [ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")] DetectorInsertionState pValue);

    [ComVisible(false)]
    public delegate void ISuperXDetectorEvents_IsAvailableChangedEventHandler([In] bool IsAvailable);

    [ComVisible(false)]
    public delegate void ISuperXDetectorEvents_IsEnabledChangedEventHandler([In] bool IsEnabled);
} 
