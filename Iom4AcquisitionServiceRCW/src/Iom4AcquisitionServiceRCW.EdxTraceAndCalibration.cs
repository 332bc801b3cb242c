/*
 * Declares the managed side of a COM acquisition service: coclass wrappers whose extern members
 * the runtime forwards to the COM object, a service interface that returns the calibration,
 * detector, FRU info and reference image collections, and the enums and structs passed across the
 * boundary. The calibration, EDX trace and trace export wrappers also raise events, each tied to
 * the event interface named in its ComSourceInterfaces attribute. EdxTrace.CreateExport hands back
 * the export object, which has its own Start, Abort and IsBusyChanged. Enum values and struct
 * fields are fixed by position, so reordering members changes what the COM side sees.
 */
#pragma warning disable 1591

namespace Iom4AcquisitionServiceRCW {

    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and no bodies, each InternalCall member is dispatched by the runtime to the
    /// underlying COM object. The ComSourceInterfaces string is a null-separated list ending in a
    /// double null, naming IEdxTraceExportEvents as the source of IsBusyChanged.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Iom4AcquisitionServiceRCW.IEdxTraceExportEvents\0\0")]
    [Guid("99F10533-DF6A-498F-96E9-5C47ADC414D6")]
    [ComImport]
    public class EdxTraceExportClass : IEdxTraceExport, EdxTraceExport, IEdxTraceExportEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public extern event IEdxTraceExportEvents_IsBusyChangedEventHandler IsBusyChanged;
    }

    /// <summary>
    /// Values are implicit positions: Flip_None is 0, Flip_Horizontal 1 and Flip_Vertical 2.
    /// Inserting or reordering members changes the integers the COM side receives.
    /// </summary>
    public enum Flip
    {
        Flip_None,
        Flip_Horizontal,
        Flip_Vertical
    }

    /// <summary>
    /// Being IUnknown-based, calls go through the vtable in declaration order, so moving a member
    /// here shifts which COM slot each call reaches.
    /// </summary>
    [Guid("A17625EB-22A5-4F2A-B3A6-8B01D1D0A31F")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IAcquisitionObjectmodelService
    {
        [DispId(0x60010000)]
        ICalibrationCollection Calibrations
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60010001)]
        IomAcquisitionConnectionRCW.IAcquisitionObjectCollection Detectors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
        [DispId(0x60010003)]
        IFruInfoCollection FruInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x60010004)]
        ReferenceImageGainAcquisitionCollection ReferenceImagesGain
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [Guid("5A359362-236A-4B54-A915-8DBEB46415C6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Iom4AcquisitionServiceRCW.IEdxTraceEvents\0\0")]
    [ComImport]
    public class EdxTraceClass : IEdxTrace, EdxTrace, IEdxTraceEvents_Event
    {
        /// <summary>
        /// The result is typed as the EdxTraceExport interface, which EdxTraceExportClass
        /// implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EdxTraceExport CreateExport();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisablePlayback();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnablePlayback();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public extern event IEdxTraceEvents_IsBusyChangedEventHandler IsBusyChanged;
    }

    /// <summary>
    /// NotExecuted is 0, so default(CalibrationStatus) reads as not executed; Running is 1, Failed
    /// 2 and Succeeded 3.
    /// </summary>
    public enum CalibrationStatus
    {
        CalibrationStatus_NotExecuted,
        CalibrationStatus_Running,
        CalibrationStatus_Failed,
        CalibrationStatus_Succeeded
    }

    /// <summary>
    /// FCanCreate marks this coclass as creatable, so it can be instantiated with new.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0B885C9D-CAF5-457C-919C-B1C5AABB8EAE")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EdxSettingCollectionClass : IEdxSettingCollection, EdxSettingCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] EdxSetting pIEdxSetting);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        /// <summary>
        /// The custom marshaler converts the COM enumerator into a .NET IEnumerator, which is what
        /// lets callers foreach over the settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In][MarshalAs(UnmanagedType.Interface)] EdxSetting pIEdxSetting);
    }

    /// <summary>
    /// None sits at position 3, not 0, so default(CmtsIdentifier) and any unset field read as
    /// Ceta2Cmts (0). BmFalcon4Cmts is 4 and EfFalcon4Cmts is 5.
    /// </summary>
    public enum CmtsIdentifier
    {
        Ceta2Cmts,
        Falcon3Cmts,
        Falcon4Cmts,
        None,
        BmFalcon4Cmts,
        EfFalcon4Cmts
    }

    [Guid("878B8F1F-1751-4DCC-9988-5351A995B683")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Iom4AcquisitionServiceRCW.ICalibrationEvents\0\0")]
    [ComImport]
    public class CalibrationClass : ICalibration, Calibration, ICalibrationEvents_Event
    {
        /// <summary>
        /// Start and Cancel go to the COM object; changes in progress, progress info, precondition
        /// status and status come back through the four extern events, tied to ICalibrationEvents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cancel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public extern event ICalibrationEvents_ProgressChangedEventHandler ProgressChanged;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public extern event ICalibrationEvents_ProgressInfoChangedEventHandler ProgressInfoChanged;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public extern event ICalibrationEvents_PreconditionStatusChangedEventHandler PreconditionStatusChanged;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public extern event ICalibrationEvents_StatusChangedEventHandler StatusChanged;
    }

    /// <summary>
    /// Sequential layout with 8-byte packing must match the native struct. preconditionOk is a
    /// 16-bit integer, not a bool, so keep its type and place.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct CalibrationPreconditionStatusInfo
    {
        public short preconditionOk;
        [MarshalAs(UnmanagedType.BStr)]
        public string preconditionDescription;
    }

    /// <summary>
    /// EdxSettingKey and EdxDiagnosticKey share one layout, a category and a Name each passed as a
    /// BSTR, but stay separate types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct EdxSettingKey
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string category;
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
    }

    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct EdxDiagnosticKey
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string category;
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
    }
}
