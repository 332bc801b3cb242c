/*
 * Declares the camera detector COM interface: availability and enable state, insertion and
 * retraction, shutter control, and factories for exposure settings, tasks and contexts. It is an
 * IUnknown vtable interface, so declaration order is slot order, and the members marked new hide
 * IDetector2 members of the same names at the positions shown here. No member carries PreserveSig,
 * so a failing HRESULT is raised as an exception and each method returns its result value
 * directly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionCameraRCW
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    [Guid("370344C0-D5E1-4267-A215-38EFA4765004")]
    public interface ICameraDetector2 : IDetector2
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new bool IsRetractable();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        DetectorInsertionState GetInsertionState();

        /// <summary>
        /// Insert, Retract and their Begin and WaitFor variants take no arguments and return
        /// nothing, so an exception is the only sign of failure the caller sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Insert();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void BeginInsert();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void WaitForInsert();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Retract();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void BeginRetract();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void WaitForRetract();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void WaitForSettling();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new bool IsAvailable();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new bool IsEnabled();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void Enable();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void Disable();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraExposureSettings CreateExposureSettings();

        /// <summary>
        /// GetShutter and SetShutter pass CameraShutter by value, and SetShutter marks it In, so
        /// nothing flows back through the argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: ComAliasName("IomAcquisitionCameraRCW.CameraShutter")]
        CameraShutter GetShutter();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetShutter([In][ComAliasName("IomAcquisitionCameraRCW.CameraShutter")] CameraShutter shutter);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CameraTask CreateTask();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICameraContext CreateContext();
    
        /// <summary>
        /// The members from Name onward carry no MethodImpl attributes but still follow
        /// CreateContext in declaration order, so adding a member above them shifts their slots.
        /// Name crosses as a BSTR, and PixelSize and MaximumReadOutArea cross as interface
        /// pointers.
        /// </summary>
        string Name { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        enCameraLocation Location { get; }
        Rendario.Common.gen.Size2DFloat PixelSize { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        bool IsDoseSensitive { get; }
        /// <summary>
        /// The array properties have no MarshalAs, so the interop default for arrays on COM
        /// interfaces, a SAFEARRAY, applies.
        /// </summary>
        CameraCorrectionMode[] SupportedCorrectionModes { get; }
        bool SupportsPreExposure { get; }
        CameraShutter[] AvailableShutters { get; }
        Rendario.Common.gen.Size2DInt[] SupportedPixelBinningValues { get; }
        Rendario.Common.gen.RectangleInt MaximumReadOutArea { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        bool SupportsContinuousImageAcquisition { get; }
        bool SupportsSingleImageAcquisition { get; }
        void EnableWhenNeeded();
        void DisableWhenNeeded();
        void InsertWhenNeeded();
        void RetractWhenNeeded();
    }
}
