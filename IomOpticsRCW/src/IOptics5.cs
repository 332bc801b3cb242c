/*
 * Declares a managed binding for a native optics COM object, so that .NET code can read and set
 * its beam, spot size, magnification, camera length and field-of-view values. The interface is
 * bound through IUnknown, so the runtime reaches each member through its slot in the native
 * vtable. Several getters hand back sub-objects as bare IUnknown references typed as object, and a
 * caller casts each one to the interface it needs. Coordinates and ranges travel as
 * Rendario.Common.gen interface pointers, not as structs.
 */
namespace IomOpticsRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and InterfaceIsIUnknown, the runtime picks each call by its slot order, not
    /// by the DispId attributes. Inserting, removing or reordering any member, including the getter
    /// and setter order inside a property, shifts every later slot and calls the wrong native
    /// method. The GUID must match the native interface ID, or casting the object to this interface
    /// throws InvalidCastException.
    /// </summary>
    [Guid("A79C47F0-62ED-4E91-BAE4-A08F82519E19"), ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOptics5
    {
        /// <summary>
        /// These four getters return untyped IUnknown pointers. Casting the result runs
        /// QueryInterface, and the cast throws InvalidCastException when the object lacks the
        /// requested interface.
        /// </summary>
        [DispId(0x60010000)]
        object Alignments { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x60010001)]
        object Deflectors { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x60010002)]
        object Stigmators { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x60010003)]
        object Lenses { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x60010004)]
        double IntensityForMinimalProbe { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Each read-write property takes two slots, getter then setter. The setter passes the
        /// coordinate in as an interface pointer, so the caller supplies an object that implements
        /// CoordinateFloat.
        /// </summary>
        [DispId(0x60010005)]
        Rendario.Common.gen.CoordinateFloat RawImageBeamTilt { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60010007)]
        Rendario.Common.gen.CoordinateFloat RawImageBeamShift { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60010009)]
        Rendario.Common.gen.CoordinateFloat ImageBeamTilt { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x6001000b)]
        Rendario.Common.gen.CoordinateFloat ImageBeamShift { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x6001000d)]
        double Intensity { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6001000f)]
        double ProbeConvergenceSemiAngle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The declaration puts no bounds on SpotSizeIndex. These two read-only values are the only
        /// range the interface exposes for it.
        /// </summary>
        [DispId(0x60010010)]
        int MinSpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60010011)]
        int MaxSpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60010012)]
        int SpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60010014)]
        double IlluminatedAreaDiameter { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The mode goes in as a bare IUnknown, so the compiler accepts any COM object here.
        /// Whether the mode is valid is left to the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        IMagnificationCollection GetMagnifications([In, MarshalAs(UnmanagedType.IUnknown)] object pMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMagnification([In, MarshalAs(UnmanagedType.Interface)] IMagnification pVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        IMagnification GetMagnification();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.CoordinateFloat GetFullScanFieldOfView();
        /// <summary>
        /// All three results come back through out parameters rather than a return value, and the
        /// native call fills them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFullScanFieldOfViewRange([In, MarshalAs(UnmanagedType.IUnknown)] object pMode, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMinFov, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMaxFov, out bool pIsCalibrated);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFullScanFieldOfView([In, MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.CoordinateFloat pVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraLengthCollection GetCameraLengths([In, MarshalAs(UnmanagedType.IUnknown)] object pMode);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICameraLength GetCameraLength();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCameraLength([In, MarshalAs(UnmanagedType.Interface)] ICameraLength pVal);
        /// <summary>
        /// The camera properties object is an input, and the field of view is returned only through
        /// the out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTemImagingFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDiffractionFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);
        [DispId(0x60010022), ComAliasName("IomOpticsRCW.enObjectiveHmSubMode")]
        enObjectiveHmSubMode ObjectiveHmSubMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IomOpticsRCW.enObjectiveHmSubMode")] get; }
        [DispId(0x60010023)]
        bool FocusDependentRotationCenterCorrection { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Enabling and disabling are separate calls that take no arguments.
        /// FocusDependentRotationCenterCorrection reads the resulting state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableFocusDependentRotationCenterCorrection();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisableFocusDependentRotationCenterCorrection();
        [DispId(0x60010026)]
        double MinimumIlluminatedAreaDiameterForParallelBeam { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x60010027)]
        double MaximumIlluminatedAreaDiameterForParallelBeam { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// SpecialName with the get_ prefix declares a getter for a property that takes an
        /// argument. C# can express this only as a plain method that takes the mode, so callers
        /// invoke it as a method. It still occupies its own vtable slot in this position.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Rendario.Common.gen.CoordinateFloat get_MaximumNominalFullScanFieldOfView([In, MarshalAs(UnmanagedType.IUnknown)] object pMode);
        [DispId(0x6001002a)]
        Rendario.Common.gen.CoordinateFloat NominalFullScanFieldOfView { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x6001002c)]
        Rendario.Common.gen.RangeFloat ProbeConvergenceSemiAngleRange { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Like the first four getters, these return untyped sub-objects that a caller casts before
        /// use.
        /// </summary>
        [DispId(0x6001002d)]
        object TemFocus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x6001002e)]
        object StemFocus { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x6001002f)]
        object AberrationFreeImageBeamShift { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x60010030)]
        object BeamCurrentControl { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
