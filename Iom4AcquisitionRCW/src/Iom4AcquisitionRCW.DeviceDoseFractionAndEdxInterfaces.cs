/*
 * Declares managed views of COM interfaces for device identity and placement, dose-fraction setup
 * and preview, and EDX calibration, so managed code can call native objects through them. A caller
 * casts a native object to one of these interfaces, the runtime queries it for the interface's
 * Guid, and each member call is routed to a vtable slot. Several members hand back bare IUnknown
 * objects (fraction types, preview settings, acquisition results) that the caller must cast again
 * to reach their own interfaces. IDoseFractionPreviewEvents is an event-style interface paired
 * with a delegate of the same signature.
 */
namespace Iom4AcquisitionRCW
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Runtime.Versioning;
    
    
    /// <summary>
    /// Because this is an IUnknown-based interface, its members map to vtable slots in declaration
    /// order after the three IUnknown methods, so reordering or inserting members here or in any
    /// interface below would call the wrong native function.
    /// </summary>
    [ComImport]
    [Guid("EAB8C4FD-EB37-42E7-98D0-46777153DC0B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDeviceInformation2
    {
        [DispId(1610678272)]
        string CommercialName
        {
            // The runtime turns the returned BSTR into a managed string and frees the native BSTR.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610678273)]
        int Location
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The Guid is a plain value struct, so it comes back by value with no conversion.
        /// </summary>
        [DispId(1610678274)]
        System.Guid PhysicalDeviceId
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    [ComImport]
    [Guid("991ACDF6-0D02-4668-94E2-D133EDE4DB32")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDevicePhysicalLocation
    {
        [DispId(1610678272)]
        LocationCoordinates DefaultLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610678273)]
        LocationCoordinates CalibratedLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// A write-only counterpart to IDevicePhysicalLocation, so reading and changing the calibrated
    /// location go through separate interfaces.
    /// </summary>
    [ComImport]
    [Guid("070F845E-44B7-4236-986A-252E65E3D9E0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDevicePhysicalLocationWriter
    {
        [DispId(1610678272)]
        LocationCoordinates CalibratedLocation
        {
            // In marks the coordinates as passed to native code only, with nothing copied back.
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }

    [ComImport]
    [Guid("512E1B5D-8792-444D-BF44-416B9A71975D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDeviceProjectionLocation
    {
        [DispId(1610678272)]
        LocationCoordinates EstimatedLocation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    [ComImport]
    [Guid("3838FD2F-0F5E-4AE1-A371-F9C1281A1BB5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDoseFractionPreview
    {
        [DispId(1610678272)]
        DoseFractionPreviewState PreviewState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The ref Guid passes a pointer to the caller's Guid as the requested interface id, and
        /// the result arrives as a bare IUnknown that must be cast to that interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object CreatePreviewSettings([In] ref System.Guid iid);
        
        /// <summary>
        /// Settings travel as IUnknown, for example an object from CreatePreviewSettings, and
        /// fractionNo is passed through unchecked on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ViewSingle(
            [In] [MarshalAs(UnmanagedType.IUnknown)] object settings, 
            [In] int fractionNo);
    }

    [ComImport]
    [Guid("746F1D07-82B9-4211-BC5E-45ECA5B3B6CD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDoseFractionation
    {
        /// <summary>
        /// IndexerName gives the property the metadata name SupportsFractionType instead of Item,
        /// while C# callers still use indexer syntax; the in modifier passes the Guid by read-only
        /// reference, which marshals as a pointer.
        /// </summary>
        [IndexerName("SupportsFractionType")]
        [DispId(1610678272)]
        bool this[[In] in System.Guid iid]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Like CreatePreviewSettings, the caller's Guid selects the interface and the result comes
        /// back as a bare IUnknown to be cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object CreateFractionType([In] ref System.Guid iid);
        
        /// <summary>
        /// The current fraction comes back only as IUnknown, so a caller casts it to whatever
        /// fraction interface it expects.
        /// </summary>
        [DispId(1610678274)]
        object Fraction
        {
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    [ComImport]
    [Guid("4BA51AD9-7FE8-46DA-9782-936EBB3985D4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDoseFractionTypeLimits
    {
        [DispId(1610678272)]
        int MaximumNumberOfFractions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610678273)]
        int FractionIncrementSize
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610678274)]
        int NumberOfFrames
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    [ComImport]
    [Guid("0D375D88-F75C-4755-BE41-8A27CE645D7E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDoseFractionPreviewEvents
    {
        /// <summary>
        /// PreserveSig makes this signature map literally, with no HRESULT-to-exception translation
        /// around the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void PreviewStateChanged(DoseFractionPreviewState State);
    }
    
    /// <summary>
    /// Mirrors PreviewStateChanged so managed handlers can take the same argument; ComVisible false
    /// keeps the delegate out of COM type information.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDoseFractionPreviewEvents_PreviewStateChangedEventHandler(DoseFractionPreviewState State);

    [ComImport]
    [Guid("3C088D10-4826-445F-8992-A7C428152146")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxActiveCalibration
    {
        /// <summary>
        /// Calibration is read and written per segment id; the getter and setter take two vtable
        /// slots in that order, and the arrays cross as SAFEARRAYs of records, each element a
        /// struct copied by value.
        /// </summary>
        [IndexerName("ActiveSegmentCalibration")]
        [DispId(1610678272)]
        CalibratedGainOffset[] this[[In] int segmentId]
        {
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            
            // In means the array is copied to native code only; changing it afterwards does not
            // affect the stored calibration.
            [param: In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Takes only a segment id, so it acts on one segment and leaves the others as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetActiveSegmentCalibration([In] int segmentId);
    }

    [ComImport]
    [Guid("3C45EE67-8703-4CBB-BFBA-763E2F6832B1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxCalibrationResults
    {
        /// <summary>
        /// Both methods are keyed by segment id and return new managed arrays copied from the
        /// native SAFEARRAY, so editing them changes nothing on the native side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        PositionError[] GetPositionError([In] int segmentId);
        
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CalibratedGainOffset[] GetCalibrationData([In] int segmentId);
    }

    [ComImport]
    [Guid("24DF32D6-4D70-4A1D-A65A-87CB9CD9ECBC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxCalibrationSettings
    {
        [DispId(1610678272)]
        ElementLine[] SupportedElementLines
        {
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetElementLines([In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] ElementLine[] energies);
        
        /// <summary>
        /// Shaping times cross as a SAFEARRAY of VT_R8, matching the managed double elements one to
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetShapingTimes([In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)] double[] shapingTimes);
        
        /// <summary>
        /// Segment ids cross as a SAFEARRAY of VT_INT, matching the 32-bit int elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSegmentIds([In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_INT)] int[] segmentIds);
    }
    
    [ComImport]
    [Guid("4335DA3A-7C84-4AA7-98D3-A513AF118AB9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxCalibrationStorage
    {
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CalibrationStorageIdentification[] GetCalibrationIds();
        
        /// <summary>
        /// The returned identification struct is the key the other members take, so a new entry is
        /// created first and then filled per segment with SetSegmentCalibration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        CalibrationStorageIdentification CreateNewEntry([In] [MarshalAs(UnmanagedType.BStr)] string calibrationName);
        
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CalibratedGainOffset[] GetSegmentCalibration([In] CalibrationStorageIdentification identification, [In] int segmentId);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSegmentCalibration(
            [In] CalibrationStorageIdentification identification, 
            [In] int segmentId, 
            [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] CalibratedGainOffset[] CalibratedGainOffset);
        
        /// <summary>
        /// Removes one stored entry by the key that CreateNewEntry or GetCalibrationIds returned,
        /// while RemoveAllCalibrations clears every entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveCalibrationById([In] CalibrationStorageIdentification calibrationId);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAllCalibrations();
    }

    [ComImport]
    [Guid("44FFE123-B31A-43C1-8EEC-2392FA817DE6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxReferenceData
    {
        [DispId(1610678272)]
        ElementLine[] ReferenceDatasetElements
        {
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect shows up only through later native
        /// calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Invalidate();
    }

    [ComImport]
    [Guid("CD08A6EC-BFEA-4BEA-AE67-C418B654C410")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdxReferenceDataAcquisitionResults
    {
        /// <summary>
        /// A SAFEARRAY of VT_UNKNOWN becomes an object array whose elements are COM wrappers, each
        /// of which must be cast to the interface the caller needs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object[] GetResults();
    }
}
