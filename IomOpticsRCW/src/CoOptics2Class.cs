/*
 * Binds managed callers to an external COM optics object. Every member is an extern InternalCall
 * declaration with no managed body, so the runtime forwards each call to the matching interface
 * slot on the COM object. Creating the class yields a runtime-callable wrapper for the COM class
 * whose GUID is on the attribute, and ClassInterfaceType.None means no class interface is
 * generated, so clients work through the listed interfaces. Public virtual members answer calls
 * made on a CoOptics2Class reference, while the IOptics3, IOptics4 and IOptics5 blocks repeat the
 * surface as explicit implementations reachable only through that interface type. Events come
 * through IOptics2Events, named in ComSourceInterfaces as a null-delimited list.
 */
namespace IomOpticsRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("594D1234-3170-4AF4-9E03-454C562AFA18")]
    [ComSourceInterfaces("IomOpticsRCW.IOptics2Events\0\0")]
    public partial class CoOptics2Class : IOptics2, CoOptics2, IOptics2Events_Event, IOptics3, IOptics4, IOptics5
    {
        /// <summary>
        /// Returns the magnifications offered for one column mode as a collection interface. The
        /// mode crosses as an IColumnMode2 interface pointer, marshaled toward the COM object only
        /// because of In. No PreserveSig is set, so a failing HRESULT is raised as a managed
        /// exception rather than returned as a code; this holds for every call in this class.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IMagnificationCollection GetMagnifications([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode);
        /// <summary>
        /// Takes an IMagnification interface pointer, so an entry taken from the collection
        /// GetMagnifications returns can be passed straight back here; GetMagnification below reads
        /// the current setting back from the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMagnification([In, MarshalAs(UnmanagedType.Interface)] IMagnification pVal);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IMagnification GetMagnification();
        /// <summary>
        /// CoordinateFloat is marshaled as an interface, so the result is a wrapper around a COM
        /// object rather than a managed value type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Rendario.Common.gen.CoordinateFloat GetFullScanFieldOfView();
        /// <summary>
        /// Delivers three results through out parameters in one call: the smallest and largest
        /// field of view for the given mode and the pIsCalibrated flag. There is no return value;
        /// the outs are set when the call returns normally, and none is assigned if it throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFullScanFieldOfViewRange([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMinFov, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMaxFov, out bool pIsCalibrated);
        /// <summary>
        /// GetFullScanFieldOfViewRange for the current mode gives the bounds to compare a value
        /// with before writing it; what happens to a value outside them is decided by the COM
        /// object, and a failing HRESULT surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFullScanFieldOfView([In, MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.CoordinateFloat pVal);
        /// <summary>
        /// Camera length follows the same pattern as magnification: list the choices for a mode,
        /// hand one entry back through SetCameraLength, read the current one with GetCameraLength.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ICameraLengthCollection GetCameraLengths([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ICameraLength GetCameraLength();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCameraLength([In, MarshalAs(UnmanagedType.Interface)] ICameraLength pVal);
        /// <summary>
        /// Takes camera properties as input and hands the field of view back through an out
        /// parameter instead of a return value, matching the COM method's shape;
        /// GetDiffractionFieldOfView below uses the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetTemImagingFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDiffractionFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);
        /// <summary>
        /// Switches the correction on inside the COM object, where the setting persists. Its
        /// current state can be read only through the FocusDependentRotationCenterCorrection
        /// getter, which appears here solely as explicit IOptics3, IOptics4 and IOptics5
        /// implementations.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnableFocusDependentRotationCenterCorrection();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DisableFocusDependentRotationCenterCorrection();
        /// <summary>
        /// SpecialName marks this as a property accessor in metadata, yet C# calls it as an
        /// ordinary method with the column mode as its argument. IOptics3 and IOptics4 declare a
        /// getter of the same shape through their mode-indexed this[...] members below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern Rendario.Common.gen.CoordinateFloat get_MaximumNominalFullScanFieldOfView([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode);
        /// <summary>
        /// These object-typed getters return a bare IUnknown for a sub-object. The caller must cast
        /// the result to the interface it needs; the cast performs QueryInterface on the COM object
        /// and throws InvalidCastException if that interface is unsupported.
        /// </summary>
        extern object IOptics3.Alignments { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics3.Deflectors { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics3.Stigmators { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics3.Lenses { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Read-only companion to the Intensity property below; both are plain doubles passed by
        /// value with no marshaling attribute beyond In on the setter.
        /// </summary>
        extern double IOptics3.IntensityForMinimalProbe { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Raw and non-raw beam tilt and shift are four separate COM properties, each with getter
        /// and setter. The setter passes the caller's CoordinateFloat interface pointer in, rather
        /// than a copy of two numbers.
        /// </summary>
        extern Rendario.Common.gen.CoordinateFloat IOptics3.RawImageBeamTilt { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.CoordinateFloat IOptics3.RawImageBeamShift { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.CoordinateFloat IOptics3.ImageBeamTilt { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.CoordinateFloat IOptics3.ImageBeamShift { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern double IOptics3.Intensity { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern double IOptics3.ProbeConvergenceSemiAngle { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Read-only bounds for SpotSizeIndex two lines below. Whether the setter rejects a value
        /// outside them is up to the COM object.
        /// </summary>
        extern int IOptics3.MinSpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IOptics3.MaxSpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IOptics3.SpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The parallel-beam minimum and maximum further down give the limits that apply to this
        /// diameter for a parallel beam.
        /// </summary>
        extern double IOptics3.IlluminatedAreaDiameter { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// From here the IOptics3 versions of the public methods above begin. Being explicit
        /// implementations, they cannot be called on a CoOptics2Class reference; the caller casts
        /// to IOptics3 first, and the call then goes through that interface's slot on the COM
        /// object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern IMagnificationCollection IOptics3.GetMagnifications([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics3.SetMagnification([In, MarshalAs(UnmanagedType.Interface)] IMagnification pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IMagnification IOptics3.GetMagnification();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern Rendario.Common.gen.CoordinateFloat IOptics3.GetFullScanFieldOfView();
        /// <summary>
        /// Same three-output contract as the public version: min and max field of view plus the
        /// pIsCalibrated flag, all as out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics3.GetFullScanFieldOfViewRange([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMinFov, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMaxFov, out bool pIsCalibrated);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics3.SetFullScanFieldOfView([In, MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.CoordinateFloat pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ICameraLengthCollection IOptics3.GetCameraLengths([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ICameraLength IOptics3.GetCameraLength();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics3.SetCameraLength([In, MarshalAs(UnmanagedType.Interface)] ICameraLength pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics3.GetTemImagingFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics3.GetDiffractionFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);
        /// <summary>
        /// ComAliasName records the type-library alias for the enum. The value crosses as an
        /// integer and becomes enObjectiveHmSubMode without validation, so a number the enum does
        /// not name still arrives unchanged.
        /// </summary>
        [ComAliasName("IomOpticsRCW.enObjectiveHmSubMode")]
        extern enObjectiveHmSubMode IOptics3.ObjectiveHmSubMode { [return: ComAliasName("IomOpticsRCW.enObjectiveHmSubMode")] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Read-only view of the state that the Enable and Disable calls just below change; it is
        /// the only way shown here to check the current setting.
        /// </summary>
        extern bool IOptics3.FocusDependentRotationCenterCorrection { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics3.EnableFocusDependentRotationCenterCorrection();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics3.DisableFocusDependentRotationCenterCorrection();
        /// <summary>
        /// Lower and upper diameter limits for a parallel beam, read-only; they bound the
        /// IlluminatedAreaDiameter setter declared above.
        /// </summary>
        extern double IOptics3.MinimumIlluminatedAreaDiameterForParallelBeam { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern double IOptics3.MaximumIlluminatedAreaDiameterForParallelBeam { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Mode-indexed getter, called as ((IOptics3)optics)[mode], returning a CoordinateFloat
        /// interface. There is no setter, so the value can only be read.
        /// </summary>
        extern Rendario.Common.gen.CoordinateFloat IOptics3.this[[In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Read-write nominal field of view; the indexed getter just above and
        /// get_MaximumNominalFullScanFieldOfView take a column mode, while this property takes
        /// none.
        /// </summary>
        extern Rendario.Common.gen.CoordinateFloat IOptics3.NominalFullScanFieldOfView { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// RangeFloat is marshaled as an interface, so the range comes back as a COM object
        /// wrapper; it bounds ProbeConvergenceSemiAngle declared above.
        /// </summary>
        extern Rendario.Common.gen.RangeFloat IOptics3.ProbeConvergenceSemiAngleRange { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Like Alignments and the other object getters, these three return bare IUnknown
        /// references that must be cast to a specific interface before use.
        /// </summary>
        extern object IOptics3.TemFocus { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics3.StemFocus { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics3.AberrationFreeImageBeamShift { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// IOptics4 repeats the IOptics3 members one for one with identical signatures. Each is a
        /// separate explicit implementation, so the same property read through IOptics3 and through
        /// IOptics4 goes through two different interface slots on the COM object.
        /// </summary>
        extern object IOptics4.Alignments { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics4.Deflectors { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics4.Stigmators { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics4.Lenses { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern double IOptics4.IntensityForMinimalProbe { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Rendario.Common.gen.CoordinateFloat IOptics4.RawImageBeamTilt { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.CoordinateFloat IOptics4.RawImageBeamShift { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.CoordinateFloat IOptics4.ImageBeamTilt { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.CoordinateFloat IOptics4.ImageBeamShift { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern double IOptics4.Intensity { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern double IOptics4.ProbeConvergenceSemiAngle { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IOptics4.MinSpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IOptics4.MaxSpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IOptics4.SpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern double IOptics4.IlluminatedAreaDiameter { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Reached only after casting to IOptics4; it takes the IColumnMode2 form of the mode like
        /// its IOptics3 twin.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern IMagnificationCollection IOptics4.GetMagnifications([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics4.SetMagnification([In, MarshalAs(UnmanagedType.Interface)] IMagnification pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IMagnification IOptics4.GetMagnification();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern Rendario.Common.gen.CoordinateFloat IOptics4.GetFullScanFieldOfView();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics4.GetFullScanFieldOfViewRange([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMinFov, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMaxFov, out bool pIsCalibrated);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics4.SetFullScanFieldOfView([In, MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.CoordinateFloat pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ICameraLengthCollection IOptics4.GetCameraLengths([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ICameraLength IOptics4.GetCameraLength();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics4.SetCameraLength([In, MarshalAs(UnmanagedType.Interface)] ICameraLength pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics4.GetTemImagingFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics4.GetDiffractionFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);
        [ComAliasName("IomOpticsRCW.enObjectiveHmSubMode")]
        extern enObjectiveHmSubMode IOptics4.ObjectiveHmSubMode { [return: ComAliasName("IomOpticsRCW.enObjectiveHmSubMode")] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Reads the correction flag through IOptics4; Enable and Disable just below are the
        /// IOptics4 routes for changing it.
        /// </summary>
        extern bool IOptics4.FocusDependentRotationCenterCorrection { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics4.EnableFocusDependentRotationCenterCorrection();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics4.DisableFocusDependentRotationCenterCorrection();
        extern double IOptics4.MinimumIlluminatedAreaDiameterForParallelBeam { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern double IOptics4.MaximumIlluminatedAreaDiameterForParallelBeam { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Same mode-indexed getter as in IOptics3, now through the IOptics4 slot; called as
        /// ((IOptics4)optics)[mode].
        /// </summary>
        extern Rendario.Common.gen.CoordinateFloat IOptics4.this[[In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pMode] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Rendario.Common.gen.CoordinateFloat IOptics4.NominalFullScanFieldOfView { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.RangeFloat IOptics4.ProbeConvergenceSemiAngleRange { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics4.TemFocus { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics4.StemFocus { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics4.AberrationFreeImageBeamShift { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// IOptics5 follows the same list, with these differences in what is declared:
        /// GetMagnifications, GetFullScanFieldOfViewRange, GetCameraLengths and the maximum nominal
        /// field-of-view accessor appear as public overloads taking the mode as object, no indexer
        /// is declared, and BeamCurrentControl is added at the end.
        /// </summary>
        extern object IOptics5.Alignments { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics5.Deflectors { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics5.Stigmators { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics5.Lenses { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern double IOptics5.IntensityForMinimalProbe { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Rendario.Common.gen.CoordinateFloat IOptics5.RawImageBeamTilt { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.CoordinateFloat IOptics5.RawImageBeamShift { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.CoordinateFloat IOptics5.ImageBeamTilt { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.CoordinateFloat IOptics5.ImageBeamShift { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern double IOptics5.Intensity { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern double IOptics5.ProbeConvergenceSemiAngle { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IOptics5.MinSpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IOptics5.MaxSpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IOptics5.SpotSizeIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern double IOptics5.IlluminatedAreaDiameter { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Takes the mode as object, marshaled as a bare IUnknown pointer rather than an
        /// IColumnMode2 pointer, so the COM side decides whether the object is a usable mode. C#
        /// picks this overload when the argument's static type is object, and the IColumnMode2
        /// overload when it is IColumnMode2, so casting the argument changes which COM method is
        /// reached.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IMagnificationCollection GetMagnifications([In, MarshalAs(UnmanagedType.IUnknown)] object pMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics5.SetMagnification([In, MarshalAs(UnmanagedType.Interface)] IMagnification pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IMagnification IOptics5.GetMagnification();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern Rendario.Common.gen.CoordinateFloat IOptics5.GetFullScanFieldOfView();
        /// <summary>
        /// Object-mode counterpart of GetFullScanFieldOfViewRange, with the same three out results.
        /// Overload choice follows the argument's static type, as with GetMagnifications above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFullScanFieldOfViewRange([In, MarshalAs(UnmanagedType.IUnknown)] object pMode, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMinFov, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppMaxFov, out bool pIsCalibrated);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics5.SetFullScanFieldOfView([In, MarshalAs(UnmanagedType.Interface)] Rendario.Common.gen.CoordinateFloat pVal);
        /// <summary>
        /// Object-mode counterpart of GetCameraLengths; with an IColumnMode2-typed argument, the
        /// earlier public overload is called instead.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ICameraLengthCollection GetCameraLengths([In, MarshalAs(UnmanagedType.IUnknown)] object pMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ICameraLength IOptics5.GetCameraLength();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics5.SetCameraLength([In, MarshalAs(UnmanagedType.Interface)] ICameraLength pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics5.GetTemImagingFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics5.GetDiffractionFieldOfView([In, MarshalAs(UnmanagedType.Interface)] OpticsCameraProperties pCamera, [MarshalAs(UnmanagedType.Interface)] out Rendario.Common.gen.CoordinateFloat ppFov);
        /// <summary>
        /// Same integer-to-enum crossing as in IOptics3, reached through the IOptics5 slot.
        /// </summary>
        [ComAliasName("IomOpticsRCW.enObjectiveHmSubMode")]
        extern enObjectiveHmSubMode IOptics5.ObjectiveHmSubMode { [return: ComAliasName("IomOpticsRCW.enObjectiveHmSubMode")] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool IOptics5.FocusDependentRotationCenterCorrection { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics5.EnableFocusDependentRotationCenterCorrection();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOptics5.DisableFocusDependentRotationCenterCorrection();
        extern double IOptics5.MinimumIlluminatedAreaDiameterForParallelBeam { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern double IOptics5.MaximumIlluminatedAreaDiameterForParallelBeam { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Object-mode counterpart of the get_MaximumNominalFullScanFieldOfView above, carrying the
        /// same SpecialName marking. The static type of the argument decides which of the two
        /// public versions runs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern Rendario.Common.gen.CoordinateFloat get_MaximumNominalFullScanFieldOfView([In, MarshalAs(UnmanagedType.IUnknown)] object pMode);
        /// <summary>
        /// Read-write nominal field of view through IOptics5, paired with the object-mode maximum
        /// accessor just above.
        /// </summary>
        extern Rendario.Common.gen.CoordinateFloat IOptics5.NominalFullScanFieldOfView { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Rendario.Common.gen.RangeFloat IOptics5.ProbeConvergenceSemiAngleRange { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Bare IUnknown results again; cast each one to its interface before use.
        /// </summary>
        extern object IOptics5.TemFocus { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics5.StemFocus { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IOptics5.AberrationFreeImageBeamShift { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Declared only in the IOptics5 block, so reaching it requires IOptics5. On a COM object
        /// without that interface the direct cast throws InvalidCastException, while "as IOptics5"
        /// yields null, which lets a caller test for support before using it.
        /// </summary>
        extern object IOptics5.BeamCurrentControl { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
