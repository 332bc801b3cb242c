/*
 * Declares COM interop types for an external acquisition library. These are enums for acquisition
 * state, acquisition type and control availability, delegates for error, stop and progress events,
 * and interfaces for EDS settings and the control object. TypeIdentifier marks each type as a
 * locally embedded equivalent of the library's type, so the runtime matches it by library GUID and
 * name instead of by assembly. Every control method except ControlState and AcquisitionImageSize
 * takes an AcquisitionType that selects which acquisition the call targets.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ExternalControlLib
{
    /// <summary>
    /// The first argument is the library GUID shared by every type here, and the second is the full
    /// type name used for equivalence matching.
    /// </summary>
    [TypeIdentifier("14eeb928-f074-4b32-bd20-d6e90c45bf85", "ExternalControlLib.AcquisitionState")]
    public enum AcquisitionState
    {
        AcquisitionState_Idle = 0,
        AcquisitionState_Busy = 1,
    }
    
    [TypeIdentifier("14eeb928-f074-4b32-bd20-d6e90c45bf85", "ExternalControlLib.AcquisitionType")]
    public enum AcquisitionType
    {
        /// <summary>
        /// These values cross the COM boundary as integers, so they must equal the library's own
        /// enumeration values.
        /// </summary>
        AcquisitionType_Stem_Raster = 0,
        AcquisitionType_Stem_Line = 1,
        AcquisitionType_Eds_Point = 2,
        AcquisitionType_Stem_Eds_Raster = 3,
        AcquisitionType_Stem_Eds_Line = 4,
    }
    
    [TypeIdentifier("14eeb928-f074-4b32-bd20-d6e90c45bf85", "ExternalControlLib.ControlState")]
    public enum ControlState
    {
        ControlState_Unavailable = 0,
        ControlState_Available = 1,
    }

    [TypeIdentifier("14eeb928-f074-4b32-bd20-d6e90c45bf85", "ExternalControlLib._IExternalControlEvents_AcquisitionErrorEventHandler")]
    public delegate void _IExternalControlEvents_AcquisitionErrorEventHandler([In] AcquisitionType AcquisitionType, [In] [MarshalAs(UnmanagedType.BStr)] string description);

    [TypeIdentifier("14eeb928-f074-4b32-bd20-d6e90c45bf85", "ExternalControlLib._IExternalControlEvents_AcquisitionStoppedEventHandler")]
    public delegate void _IExternalControlEvents_AcquisitionStoppedEventHandler([In] AcquisitionType AcquisitionType);

    [TypeIdentifier("14eeb928-f074-4b32-bd20-d6e90c45bf85", "ExternalControlLib._IExternalControlEvents_UpdateProgressEventHandler")]
    public delegate void _IExternalControlEvents_UpdateProgressEventHandler([In] AcquisitionType AcquisitionType, [In] double progressFraction);

    /// <summary>
    /// ComImport with this GUID binds the interface to the COM interface identifier. It extends
    /// IAcquisitionSettings.
    /// </summary>
    [ComImport, TypeIdentifier]
    [Guid("67F00AB3-00C9-463F-BE39-E91F2C006080")]
    public interface IEdsAcquisitionSettings : IAcquisitionSettings
    {
        /// <summary>
        /// The getter and setter share one DispId because they form a single property. The value is
        /// a plain uint, not the managed QuantificationMode enum.
        /// </summary>
        [DispId(1610809344)]
        uint QuantificationModes { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)] [param: In] set; }
    }

    /// <summary>
    /// The member order and DispIds must line up with the COM interface definition, because calls
    /// are dispatched by slot and dispatch id.
    /// </summary>
    [ComImport, TypeIdentifier()]
    [Guid("FEC494A6-E952-43B8-974E-D18AACEF8761")]
    public interface IExternalControl
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        ControlState ControlState();
        
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void StopAcquisition([In] AcquisitionType AcquisitionType);
        
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void AbortAcquisition([In] AcquisitionType AcquisitionType);
        
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        AcquisitionState AcquisitionState([In] AcquisitionType AcquisitionType);
        
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        double AcquisitionTime([In] AcquisitionType AcquisitionType, [In, MarshalAs(UnmanagedType.Interface)] AcquisitionSettingsCollection pIAcquisitionSettingsCollection);
        
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void FinalizeExperiment([In] AcquisitionType AcquisitionType);
        
        /// <summary>
        /// The experiment path, name and output type name are marshaled as BSTRs, and the settings
        /// and custom fields as COM interface pointers.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void StartAcquisitionEx([In] AcquisitionType AcquisitionType, [In, MarshalAs(UnmanagedType.Interface)] AcquisitionSettingsCollection pIAcquisitionSettingsCollection, [In, MarshalAs(UnmanagedType.Interface)] CustomFields pCustomFields, [In, MarshalAs(UnmanagedType.BStr)] string experimentPath, [In, MarshalAs(UnmanagedType.BStr)] string experimentName, [In, MarshalAs(UnmanagedType.BStr)] string experimentOutputTypeName);
        
        /// <summary>
        /// Returns the image size as an array of unsigned integers.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        uint[] AcquisitionImageSize();
    }
}
