/*
 * Declares managed COM interop views of camera and detector interfaces so .NET code can drive
 * unmanaged objects through runtime callable wrappers. Each interface is an IUnknown-based import,
 * so the runtime calls every member by its vtable slot in declaration order, and no member has a
 * managed body. ICetaContext3 and its ViewSettings object carry acquisition and readout settings.
 * The two Falcon interfaces expose detector control and factories for contexts and tasks, and each
 * event interface has a delegate with a matching parameter list. PreserveSig is not set, so a
 * failing HRESULT from any member surfaces as an exception and the declared return type is the
 * retval value.
 */
namespace IomAcquisitionCameraRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Member order here must match the unmanaged vtable exactly: inserting, removing or moving a
    /// member, or one property accessor, shifts every later slot, and calls then reach the wrong
    /// native method. Because the interface is IUnknown-based, calls go by vtable slot and the
    /// DispId values do not choose the method called.
    /// </summary>
    [ComImport, Guid("D3AF4275-AE23-463E-9825-DE63DBDF1930"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICetaContext3 : ICameraContext2
    {
        /// <summary>
        /// The detector comes back as an interface pointer from the IomAcquisitionCoreRCW
        /// namespace, and the runtime wraps it in its own runtime callable wrapper.
        /// </summary>
        [DispId(0x60010000)]
        IomAcquisitionCoreRCW.Detector2 Detector { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60010001)]
        Rendario.Imaging.gen.Pipeline.IPipelineSource Output { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020000)]
        CameraAcquisitionMode AcquisitionMode { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        /// <summary>
        /// RectangleInt, Size2DInt and RangeFloat are exchanged as COM interface pointers, as the
        /// MarshalAs Interface on the getters states, not as blittable structs.
        /// </summary>
        [DispId(0x60020002)]
        Rendario.Common.gen.RectangleInt ReadoutArea { 
            [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [DispId(0x60020004)]
        Rendario.Common.gen.Size2DInt PixelBinning { 
            [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [DispId(0x60020006)]
        ICameraExposureTypeSettings ExposureSettings { 
            [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [DispId(0x60020008)]
        CameraCorrectionMode CorrectionMode { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        /// <summary>
        /// A bool on a COM import defaults to VARIANT_BOOL marshaling, so a native value of -1
        /// arrives as true and zero as false; the same holds for every bool member below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Revise();
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetSaturationPoint();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetSupportedExposureTimeRange();
        /// <summary>
        /// Returns the base interface ICameraContext2, so a caller that needs the ICetaContext3
        /// members must cast the result. That cast runs QueryInterface and throws
        /// InvalidCastException if the clone does not support this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext2 Clone();
        [DispId(0x6002000e)]
        IFractionationType Fractionation { 
            [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [DispId(0x60020010)]
        bool ElectronCounting { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetFractionIncrementSize();
        [DispId(0x60030000)]
        bool CloseShutterDuringReadout { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [DispId(0x60030002)]
        int NumberOfCombinedSubFrames { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [DispId(0x60030004)]
        bool CorrelatedDoubleSampling { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [DispId(0x60030006)]
        Rendario.Common.gen.Size2DInt PixelSkipping { 
            [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.RangeFloat GetSupportedFrameTimeRange();
        /// <summary>
        /// The returned ICetaViewSettings object allows Binning to be written but exposes Skipping
        /// only through a getter.
        /// </summary>
        [DispId(0x60030009)]
        ICetaViewSettings ViewSettings { 
            [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [DispId(0x6003000b)]
        bool AlignSubFrames { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
    }

    /// <summary>
    /// The declaration maps three slots after those of IUnknown: the Binning getter, the Binning
    /// setter, then the Skipping getter.
    /// </summary>
    [ComImport, Guid("C0B87D93-0BB1-4E11-901B-61B06F72F36E"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICetaViewSettings
    {
        [DispId(0x60010000)]
        int Binning { 
            [MethodImpl(MethodImplOptions.InternalCall)]
            get; 
            [MethodImpl(MethodImplOptions.InternalCall)]
            set; }
        [DispId(0x60010002)]
        int Skipping { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// GetState's enum crosses as a 32-bit integer, so a native value with no matching member still
    /// arrives as an enCmosProtectorState holding that number.
    /// </summary>
    [ComImport, Guid("1604A112-8154-496D-B6B0-580A19A61A6A"), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICmosProtector
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.I4)]
        enCmosProtectorState GetState();
    }

    /// <summary>
    /// Its single member takes the state by value as a 32-bit integer and returns nothing, the same
    /// shape as the delegate declared after it.
    /// </summary>
    [ComImport, Guid("ECFE7F11-CA97-4574-923C-BE7FE792CB3D"), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICmosProtectorEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StateChanged([In, MarshalAs(UnmanagedType.I4)] enCmosProtectorState val);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM exposure; its parameter mirrors
    /// StateChanged, so a handler can be given the same state value.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICmosProtectorEvents_StateChangedEventHandler([In, MarshalAs(UnmanagedType.I4)] enCmosProtectorState val);

    /// <summary>
    /// DataAvailable receives the file name as a BSTR, which the marshaler turns into a managed
    /// string; a null BSTR becomes a null string, so handlers should allow for it.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("EEA1CFD5-CDC3-4139-B835-86038388339D")]
    public interface IDataStorageEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DataAvailable([In, MarshalAs(UnmanagedType.BStr)] string filename);
    }

    /// <summary>
    /// Mirrors DataAvailable's parameter, including BSTR marshaling, and is not exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDataStorageEvents_DataAvailableEventHandler([In, MarshalAs(UnmanagedType.BStr)] string filename);

    /// <summary>
    /// The factory members here return first-generation types such as CameraTask, ICameraContext
    /// and IFalconContext, while IFalcon2 returns their successors. The two interfaces have
    /// separate GUIDs, so each needs its own cast, and that cast queries the object separately.
    /// </summary>
    [ComImport, Guid("1741C612-4F06-4555-8A48-B9DD38761FEA"), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFalcon : ICameraDetector2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRetractable();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.I4)]
        IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginInsert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForInsert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginRetract();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForRetract();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForSettling();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAvailable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsEnabled();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable();
        /// <summary>
        /// Results marked MarshalAs Interface come back as COM objects wrapped by the runtime, so
        /// their lifetime follows the runtime callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraExposureSettings CreateExposureSettings();
        /// <summary>
        /// The shutter enum is passed as a 32-bit integer in both directions, in GetShutter and
        /// SetShutter alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.I4)]
        CameraShutter GetShutter();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetShutter([In, MarshalAs(UnmanagedType.I4)] CameraShutter shutter);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        CameraTask CreateTask();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext CreateContext();
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]
        IFalconContext CreateFalconContext();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        IFalconPreviewContext CreateFalconPreviewContext();
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]
        CameraAcquisitionAndPreviewTask CreateAcquisitionAndPreviewTask();
    }

    /// <summary>
    /// Its first eighteen declared members match IFalcon's in name and order, but CreateTask and
    /// CreateContext return newer types. CreateScanSynchronizedCameraContext then takes the next
    /// slot, so every factory after it sits one slot later than its counterpart in IFalcon.
    /// </summary>
    [ComImport, Guid("B6AB9898-BEAA-46A1-BDDE-1DF65B3D6D79"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface IFalcon2 : ICameraDetector3
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRetractable();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.I4)]
        IomAcquisitionCoreRCW.DetectorInsertionState GetInsertionState();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginInsert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForInsert();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginRetract();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForRetract();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForSettling();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAvailable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsEnabled();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraExposureSettings CreateExposureSettings();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.I4)]
        CameraShutter GetShutter();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetShutter([In, MarshalAs(UnmanagedType.I4)] CameraShutter shutter);
        /// <summary>
        /// Returns ICameraTask2 where IFalcon's CreateTask returns CameraTask, although the slot
        /// position is the same in both interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraTask2 CreateTask();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext2 CreateContext();
        /// <summary>
        /// This slot exists only in IFalcon2; it sits between CreateContext and
        /// CreateFalconContext, so it cannot be moved without shifting the three factories that
        /// follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        IScanSynchronizedCameraContext CreateScanSynchronizedCameraContext();
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]
        IFalconContext2 CreateFalconContext();
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]
        IFalconPreviewContext2 CreateFalconPreviewContext();
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]
        ICameraAcquisitionAndPreviewTask2 CreateAcquisitionAndPreviewTask();
    }
}
