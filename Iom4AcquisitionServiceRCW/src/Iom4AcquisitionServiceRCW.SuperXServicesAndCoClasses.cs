/*
 * Declares the managed side of a set of COM acquisition and detector services: interfaces bound
 * through the native vtable, creatable coclasses, delegates for event callbacks, and the enums
 * their methods pass across the boundary. A caller creates a coclass, which makes the runtime call
 * CoCreateInstance with the class GUID, or receives an object and casts it to one of the
 * interfaces; each call then goes to the native slot for that method. A failing HRESULT comes back
 * as an exception. Objects that raise events name their outgoing interface in ComSourceInterfaces,
 * and the delegates copy the shape of those callback methods. Every method declared here gets its
 * body from the runtime's interop stubs, so no managed logic runs.
 */
namespace Iom4AcquisitionServiceRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// Because the interface is IUnknown-based, the CLR binds each member to a vtable slot by its
    /// position after the three IUnknown slots. Inserting, removing or reordering members here
    /// would make calls reach the wrong native function, with no error raised. No member sets
    /// PreserveSig, so a failing HRESULT becomes a COMException, and the declared return value is
    /// the native [out, retval] argument.
    /// </summary>
    [ComImport]
    [Guid("6696EA9F-4404-4DED-B7C9-D236A3835C54"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXG2Service
    {
        /// <summary>
        /// The status and error enums cross the boundary as plain 32-bit integers. A number with no
        /// named member still arrives as an unnamed enum value rather than failing, so a switch
        /// over the result needs a default branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        SuperXG2FrontEndStatus GetFrontEndStatus();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        SuperXG2FrontEndError GetFrontEndError();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        SuperXG2PiaEdsStatus GetPiaEdsStatus();
        /// <summary>
        /// These parameterless getters hand back the double from the native call as it is. No
        /// scaling, caching or range check is added on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetVP5();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetVN5();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetVP12();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetVN21();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetVN200();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetVFP24();
        /// <summary>
        /// Both flags are out parameters marshaled as VARIANT_BOOL, the default for bool on COM
        /// interface methods. Nothing here makes the pair exclusive, so callers should handle both
        /// being false or both being true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetShutterState(out bool pAtClosedPos, out bool pAtOpenPos);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetShutterCurrent();
        /// <summary>
        /// Members that take preAmpIdx pass it by value as an unsigned 32-bit number. Any bounds
        /// rule belongs to the native service, and a failing HRESULT it returns surfaces as an
        /// exception at the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetVTD([In] uint preAmpIdx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetVHTR([In] uint preAmpIdx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetVIHTR([In] uint preAmpIdx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetTemperature([In] uint preAmpIdx);
        /// <summary>
        /// The returned BSTR is copied into a managed string and the native string is freed by the
        /// marshaler, so the caller has nothing to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetFrontEndInfo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetFrontEndVersion();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetPiaEdsInfo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetPiaEdsVersion();
        /// <summary>
        /// The three setters take the same index as their matching getters at the end of the
        /// interface. Whether a getter returns exactly the value last set is decided by the native
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetRC2([In] uint preAmpIdx, [In] double Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLPDA([In] uint preAmpIdx, [In] double Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLPDT([In] uint preAmpIdx, [In] double Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetRC2([In] uint preAmpIdx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetLPDA([In] uint preAmpIdx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetLPDT([In] uint preAmpIdx);
    }

    /// <summary>
    /// Enable and Disable return nothing, so IsDoseLimiterEnabled is the way to read the resulting
    /// state. Both bool results are marshaled as VARIANT_BOOL.
    /// </summary>
    [ComImport]
    [Guid("352220AC-941A-4F3E-B7FA-CA5FB45863B9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ISuperXProtectorService
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DisableDoseLimiter();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnableDoseLimiter();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsDoseLimiterEnabled();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsDoseLimiterAvailable();
    }

    /// <summary>
    /// This is the callback interface the COM object calls on a registered sink. Its one method
    /// carries the new flag as pEnabled.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0E9BFEDE-07A2-4D26-AD98-61A81CC3C3A9")]
    public interface ISuperXProtectorServiceEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OverdoseLimiterStateChanged(bool pEnabled);
    }

    /// <summary>
    /// The delegate has the same single bool parameter as the sink method, so the event glue can
    /// forward the argument unchanged. ComVisible(false) keeps it out of any type library exported
    /// from this assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISuperXProtectorServiceEvents_OverdoseLimiterStateChangedEventHandler(bool pEnabled);

    /// <summary>
    /// The order of these four members fixes their vtable slots, just as for the other interfaces.
    /// Any ordering rule between the Begin, Wait and one-shot calls is enforced only by the COM
    /// object, not by these declarations.
    /// </summary>
    [ComImport]
    [Guid("6505FD76-C079-4B41-82E2-829E65D01814"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISuperXSegmentService
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CalibrateInsertPosition();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BeginCalibrateInsertPosition();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitForCalibrateInsertPosition();
        /// <summary>
        /// The state comes back as the three-valued enum declared further down, with 0 meaning
        /// NotCalibrated.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        SuperXSegmentInsertPositionCalibrationState GetInsertPositionCalibrationState();
    }

    [ComImport]
    [Guid("A1338E64-3F64-4515-95B8-EFBB0216DD22"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXSegmentServiceEvents
    {
        /// <summary>
        /// The calibration state is passed by value as its integer, so the sink sees the same
        /// numbering as GetInsertPositionCalibrationState.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InsertPositionCalibrationStateChanged([In] SuperXSegmentInsertPositionCalibrationState Value);
    }

    [ComVisible(false)]
    public delegate void ISuperXSegmentServiceEvents_InsertPositionCalibrationStateChangedEventHandler([In] SuperXSegmentInsertPositionCalibrationState Value);

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("6376998B-9AA8-451F-BE0E-0BCD08CA32F2"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXShutterService
    {
        /// <summary>
        /// Neither call reports the new setting. The change is announced only through
        /// IsAutoShutterEnabledChanged on the events interface below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnableAutoShutter();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DisableAutoShutter();
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("AB4E41C3-91C9-4C19-ADD7-4DE14186100A")]
    public interface ISuperXShutterServiceEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IsAutoShutterEnabledChanged(bool enabled);
    }

    [ComVisible(false)]
    public delegate void ISuperXShutterServiceEvents_IsAutoShutterEnabledChangedEventHandler(bool enabled);

    /// <summary>
    /// Both properties are read-only getters. The DispIds matter only to late-bound IDispatch
    /// callers; through this IUnknown interface, the get accessors take vtable slots in declaration
    /// order.
    /// </summary>
    [ComImport]
    [Guid("840559D3-B9CB-4C62-A4CE-0B18E4F428EF"), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITaskInternal
    {
        [DispId(0x60010000)]
        string Owner { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60010001)]
        int OwnerPid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// FCanCreate together with ComImport lets managed code write new
    /// MutableKeyValuePairCollectionClass(), which creates the native object from this GUID.
    /// ClassInterface None means only the listed interfaces are exposed.
    /// </summary>
    [Guid("749F6BC3-75A5-478F-B10D-008EDD491AE9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class MutableKeyValuePairCollectionClass : IMutableKeyValuePairCollection, MutableKeyValuePairCollection
    {
        /// <summary>
        /// The custom marshaler wraps the native IEnumVARIANT in an IEnumerator, so foreach works
        /// over the collection, with each element arriving as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        /// <summary>
        /// KeyValuePair here is the non-generic COM type, passed as an interface pointer, not the
        /// generic struct from the base library. How a duplicate Add or the Remove of a missing
        /// item behaves is left to the native collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] KeyValuePair pIKeyValuePair);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Interface)] KeyValuePair pIKeyValuePair);
    }

    [ClassInterface(ClassInterfaceType.None), Guid("F841B389-B316-4F01-892B-DE777E266FFE")]
    [ComImport]
    public class ReferenceImageAcquisitionControlClass : IReferenceImageAcquisitionControl, ReferenceImageAcquisitionControl 
    {
        /// <summary>
        /// Start and Wait both return void. Completion or failure therefore shows only as the call
        /// returning normally or throwing a COMException from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Start();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Wait();
    }

    [Guid("E56B302B-F5D5-41BB-B859-989F96F8831A"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ReferenceImageGainAcquisitionCollectionClass : IReferenceImageGainAcquisitionCollection, ReferenceImageGainAcquisitionCollection
    {
        /// <summary>
        /// The item comes back as a bare IUnknown object. Casting it to a specific interface makes
        /// the runtime call QueryInterface, which throws InvalidCastException if the object lacks
        /// that interface. Valid indexes are checked only natively, and
        /// ReferenceImageGainAcquisitionCollectionSize gives the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object ReferenceImageGainAcquisition([In] int indexOfImage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ReferenceImageGainAcquisitionCollectionSize();
    }

    /// <summary>
    /// The members take the implicit values 0 to 3, so Rotation_90 is 1. _Rotation at the end of
    /// the file uses the same order, so a cast between the two keeps its meaning only while both
    /// lists stay aligned.
    /// </summary>
    public enum Rotation
    {
        Rotation_0,
        Rotation_90,
        Rotation_180,
        Rotation_270
    }

    /// <summary>
    /// The X and Y alignments have separate get and set pairs, so updating one axis leaves the
    /// other untouched on the managed side.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("32F38F70-4C3C-4437-B91E-080026CC3B72"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ScanAlignmentDataClass : IScanAlignmentData, ScanAlignmentData
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Rendario.Imaging.gen.Scanning.RasterAlignments GetScanAlignmentsX();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetScanAlignmentsX([In, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.Scanning.RasterAlignments pIAlignments);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Rendario.Imaging.gen.Scanning.RasterAlignments GetScanAlignmentsY();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetScanAlignmentsY([In, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.Scanning.RasterAlignments pIAlignments);
    }

    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IScanAlignmentsEvents)), Guid("637517AC-FB87-4BD0-B39A-C907A72880CC")]
    [ComImport]
    public partial class ScanAlignmentsClass : IScanAlignments, ScanAlignments, IScanAlignmentsEvents_Event
    {
        /// <summary>
        /// Load and Save take no arguments, so where the alignments are read from or written to is
        /// fixed inside the COM object. A Set call followed by no Save has no persistence
        /// guaranteed by this code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
        /// <summary>
        /// The SAFEARRAY of VT_INT is copied into a new managed int[], so changing its elements
        /// does not change the object's list of modes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_INT)]
        public virtual extern int[] GetScanModes();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetScanMode();
        /// <summary>
        /// SetScanMode accepts any int. No check against the values from GetScanModes happens on
        /// the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetScanMode([In] int Value);
        /// <summary>
        /// Alignment data is looked up and stored per pattern object, which is passed as an
        /// interface pointer in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScanAlignmentData GetScanAlignmentData([In, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.Scanning.IPattern pIPattern);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetScanAlignmentData([In, MarshalAs(UnmanagedType.Interface)] Rendario.Imaging.gen.Scanning.IPattern pIPattern, [In, MarshalAs(UnmanagedType.Interface)] ScanAlignmentData pIAlignments);
    }

    [Guid("BED37C22-6BAD-45E9-98AD-30497A83D4D2"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(ISuperXDetectorServiceEvents))]
    [ComImport]
    public partial class SuperXDetectorServiceClass : ISuperXDetectorService, SuperXDetectorService, ISuperXDetectorServiceEvents_Event
    {
        /// <summary>
        /// The four externs map, in order, onto the ISuperXDetectorService slots.
        /// ComSourceInterfaces lets handlers attach to the events the object raises.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Disconnect();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartConnect();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsAutoConnectEnabled();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsDisconnectable();
    }

    /// <summary>
    /// Values are implicit, from 0 for OverrateAlarm to 4 for CommunicationFail. Ready is 2 and
    /// sits among the failures, so a test such as "error != 0" wrongly counts Ready as an error;
    /// compare against SuperXG2FrontEndError_Ready instead.
    /// </summary>
    public enum SuperXG2FrontEndError
    {
        SuperXG2FrontEndError_OverrateAlarm,
        SuperXG2FrontEndError_VacuumAlarm,
        SuperXG2FrontEndError_Ready,
        SuperXG2FrontEndError_PowerFail,
        SuperXG2FrontEndError_CommunicationFail
    }

    /// <summary>
    /// Disconnected is 0, so an unset or default SuperXG2FrontEndStatus reads as Disconnected,
    /// while Ready is 2.
    /// </summary>
    public enum SuperXG2FrontEndStatus
    {
        SuperXG2FrontEndStatus_Disconnected,
        SuperXG2FrontEndStatus_InternalError,
        SuperXG2FrontEndStatus_Ready
    }

    /// <summary>
    /// Ready is the last member, at 4, with Error at 3. Inserting a member before it would shift
    /// the numbers the native side sends.
    /// </summary>
    public enum SuperXG2PiaEdsStatus
    {
        SuperXG2PiaEdsStatus_Disconnected,
        SuperXG2PiaEdsStatus_Uninitialized,
        SuperXG2PiaEdsStatus_Initializing,
        SuperXG2PiaEdsStatus_Error,
        SuperXG2PiaEdsStatus_Ready
    }

    [ComSourceInterfaces(typeof(ISuperXProtectorServiceEvents)), ClassInterface(ClassInterfaceType.None), Guid("BDA30025-2EFE-4652-832B-45CDC87872C2")]
    [ComImport]
    public partial class SuperXProtectorServiceClass : ISuperXProtectorService, SuperXProtectorService, ISuperXProtectorServiceEvents_Event
    {
        /// <summary>
        /// These externs repeat the ISuperXProtectorService members in the same order. Calls
        /// through the class resolve to those interface slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DisableDoseLimiter();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnableDoseLimiter();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsDoseLimiterEnabled();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsDoseLimiterAvailable();
    }

    /// <summary>
    /// NotCalibrated is 0, Calibrating is 1 and Calibrated is 2. The native callbacks and getters
    /// send these integers, so the order must not change.
    /// </summary>
    public enum SuperXSegmentInsertPositionCalibrationState
    {
        SuperXSegmentInsertPositionCalibrationState_NotCalibrated,
        SuperXSegmentInsertPositionCalibrationState_Calibrating,
        SuperXSegmentInsertPositionCalibrationState_Calibrated
    }

    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(ISuperXSegmentServiceEvents)), Guid("4109160B-1CED-4714-85F9-88EADCFB46B4")]
    [ComImport]
    public partial class SuperXSegmentServiceClass : ISuperXSegmentService, SuperXSegmentService, ISuperXSegmentServiceEvents_Event
    {
        /// <summary>
        /// The three calibration calls keep the interface order, and any overlap between the Begin
        /// and Wait calls and the one-shot call is handled by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CalibrateInsertPosition();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void BeginCalibrateInsertPosition();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WaitForCalibrateInsertPosition();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SuperXSegmentInsertPositionCalibrationState GetInsertPositionCalibrationState();
    }

    [Guid("01665299-00E7-47AA-905D-AFE051A74DC3"), ComSourceInterfaces(typeof(ISuperXShutterServiceEvents)), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class SuperXShutterServiceClass : ISuperXShutterService, SuperXShutterService, ISuperXShutterServiceEvents_Event
    {
        /// <summary>
        /// Enable and Disable forward directly to ISuperXShutterService. Changes reach event
        /// subscribers through IsAutoShutterEnabledChanged, declared by the source interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnableAutoShutter();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DisableAutoShutter();
    }

    /// <summary>
    /// NotExecuted is 0, so a default-initialized status reads as never run rather than failed.
    /// Failed is 2 and Succeeded is 3.
    /// </summary>
    public enum _CalibrationStatus
    {
        CalibrationStatus_NotExecuted,
        CalibrationStatus_Running,
        CalibrationStatus_Failed,
        CalibrationStatus_Succeeded
    }

    /// <summary>
    /// None is 3, not 0, so default(_CmtsIdentifier) is Ceta2Cmts. Code must compare against
    /// _CmtsIdentifier.None explicitly. BmFalcon4Cmts and EfFalcon4Cmts follow None, at 4 and 5.
    /// </summary>
    public enum _CmtsIdentifier
    {
        Ceta2Cmts,
        Falcon3Cmts,
        Falcon4Cmts,
        None,
        BmFalcon4Cmts,
        EfFalcon4Cmts
    }

    /// <summary>
    /// This is not a Flags enum: the values are 0, 1 and 2, so a horizontal-plus-vertical
    /// combination has no member.
    /// </summary>
    public enum _Flip
    {
        Flip_None,
        Flip_Horizontal,
        Flip_Vertical
    }

    /// <summary>
    /// This enum has the same members and values as Rotation, 0 to 3, so Rotation_270 is 3 in both.
    /// </summary>
    public enum _Rotation
    {
        Rotation_0,
        Rotation_90,
        Rotation_180,
        Rotation_270
    }
}
