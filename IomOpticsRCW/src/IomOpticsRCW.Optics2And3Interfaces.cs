/*
 * Declares managed views of native COM interfaces for objective lens properties, optics control
 * and optics change callbacks, so .NET code can call a native optics component through runtime
 * callable wrappers. Each interface is imported under a fixed GUID with an IUnknown-based layout,
 * so every call is routed by its vtable slot position in the order members are written, not by
 * name or DispId. No member opts out of signature rewriting, so a failing native HRESULT surfaces
 * as a managed exception and the native retval becomes the managed return value. IOptics3 repeats
 * many IOptics2 members on its own slots rather than inheriting them, and the five delegates
 * mirror the IOptics2Events callbacks one for one.
 */
namespace IomOpticsRCW {

/// <summary>
/// The GUID is the interface ID the runtime asks for through QueryInterface when a wrapper is cast
/// to this type; if it differs from the native IID the cast throws InvalidCastException. The seven
/// accessors and methods below take vtable slots after the three IUnknown slots, in written order,
/// so inserting, removing or reordering one moves every later call onto a different native method.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("5BF5451E-C750-486D-9C67-C8E6D60219DF")]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
public interface IObjectiveLensProperties4 {
    
    /// <summary>
    /// Read-only enum property; the value crosses as its underlying integer, and ComAliasName only
    /// records the type-library name without changing marshalling. A native value that matches no
    /// declared enum member is still stored unchanged in the enum variable, so a switch over it
    /// needs a default branch.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
    [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enObjectiveLensType")]
    IomOpticsRCW.enObjectiveLensType LensType {
        // The getter repeats the property's DispId, but the call itself goes through the vtable
        // slot, not through the DispId.
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enObjectiveLensType")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Read-only double taken from the native retval. If the native HRESULT reports failure, no
    /// value is returned and the caller gets a COMException, or a mapped exception type for
    /// well-known HRESULTs.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
    double ChromaticAberrationCoefficientProbeForming {
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Same shape as the probe-forming coefficient above and told apart only by slot position, so
    /// swapping the two declarations would silently swap the values callers read.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
    double ChromaticAberrationCoefficientImageForming {
        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Another read-only double on the next slot; the four coefficient getters are identical in
    /// signature, so their written order is the only thing binding each to its native value.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
    double SphericalAberrationCoefficientProbeForming {
        [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Last of the four coefficient getters; methods that take an argument follow it in the slot
    /// order.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678276)]
    double SphericalAberrationCoefficientImageForming {
        [System.Runtime.InteropServices.DispIdAttribute(1610678276)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Takes one double named ht by value and returns a double; [In] only states the direction.
    /// Nothing on the managed side checks the range of ht, so whatever the native method rejects
    /// comes back as an exception raised from its HRESULT.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678277)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    double MagnificationFactor([System.Runtime.InteropServices.InAttribute()] double ht);
    
    /// <summary>
    /// Same calling shape as MagnificationFactor, one double in and one double out, on the final
    /// slot of this interface.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678278)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    double FocalDistance([System.Runtime.InteropServices.InAttribute()] double ht);
}

/// <summary>
/// Imported by its own GUID; its fourteen methods take consecutive vtable slots in written order.
/// It neither derives from IOptics3 nor is derived by it, so a wrapper typed as one must be cast,
/// which runs QueryInterface, before members of the other can be used.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
[System.Runtime.InteropServices.GuidAttribute("BBBB964D-2694-4515-9722-ADFD001A5D80")]
public interface IOptics2 {
    
    /// <summary>
    /// pMode crosses as a raw interface pointer to an IColumnMode2; the ComAliasName shows the type
    /// library names that type IColumnMode, which affects metadata only. The result is a wrapper
    /// around the returned interface pointer, and a null pointer returned with a success HRESULT
    /// arrives as null rather than as an exception.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IMagnificationCollection GetMagnifications([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IColumnMode")] IColumnMode2 pMode);
    
    /// <summary>
    /// Takes one IMagnification as an interface pointer and returns nothing managed, so only the
    /// HRESULT is checked and a refused value surfaces as an exception.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetMagnification([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IMagnification")] IMagnification pVal);
    
    /// <summary>
    /// Takes no mode argument, unlike GetMagnifications, and returns a wrapper for the
    /// IMagnification the native side hands back.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IMagnification GetMagnification();
    
    /// <summary>
    /// The return is marshalled as an interface, so the caller receives a reference to a
    /// CoordinateFloat object, not a struct laid out in managed memory.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
    Rendario.Common.gen.CoordinateFloat GetFullScanFieldOfView();
    
    /// <summary>
    /// Returns void because all three results travel through out parameters: two CoordinateFloat
    /// bounds and a flag. pIsCalibrated uses the default COM marshalling for bool, a VARIANT_BOOL.
    /// If the call throws, the language treats the caller's out variables as not assigned by it, so
    /// none of them may be used.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678276)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetFullScanFieldOfViewRange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IColumnMode")] IColumnMode2 pMode, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] out Rendario.Common.gen.CoordinateFloat ppMinFov, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] out Rendario.Common.gen.CoordinateFloat ppMaxFov, out bool pIsCalibrated);
    
    /// <summary>
    /// Write counterpart of GetFullScanFieldOfView; the argument crosses as an interface pointer.
    /// GetFullScanFieldOfViewRange reports bounds for a given mode, but nothing in this declaration
    /// clamps the value to them, so out-of-range handling is whatever the native HRESULT reports.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678277)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetFullScanFieldOfView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] Rendario.Common.gen.CoordinateFloat pVal);
    
    /// <summary>
    /// Mode-specific list like GetMagnifications, but typed ICameraLengthCollection; here the
    /// ComAliasName repeats the type's own name and so only marks its type-library origin.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678278)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.ICameraLengthCollection")]
    ICameraLengthCollection GetCameraLengths([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IColumnMode")] IColumnMode2 pMode);
    
    /// <summary>
    /// Takes no mode and returns a wrapper for the current ICameraLength, mirroring
    /// GetMagnification.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678279)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.ICameraLength")]
    ICameraLength GetCameraLength();
    
    /// <summary>
    /// Write counterpart of GetCameraLength; like SetMagnification it reports problems only through
    /// its HRESULT, turned into an exception.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678280)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetCameraLength([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.ICameraLength")] ICameraLength pVal);
    
    /// <summary>
    /// Camera properties go in as an interface pointer and one CoordinateFloat comes out through
    /// ppFov; the method returns void because the result is an out parameter.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678281)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetTemImagingFieldOfView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.OpticsCameraProperties")] OpticsCameraProperties pCamera, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] out Rendario.Common.gen.CoordinateFloat ppFov);
    
    /// <summary>
    /// Same signature as GetTemImagingFieldOfView on the next slot, so callers must pick the method
    /// by name; passing the wrong camera object is not caught by the types.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678282)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetDiffractionFieldOfView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.OpticsCameraProperties")] OpticsCameraProperties pCamera, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] out Rendario.Common.gen.CoordinateFloat ppFov);
    
    /// <summary>
    /// No arguments and no managed result; only the HRESULT is checked. IOptics2 offers no getter
    /// for this state, whereas IOptics3 exposes FocusDependentRotationCenterCorrection to read it.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678283)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void EnableFocusDependentRotationCenterCorrection();
    
    /// <summary>
    /// Opposite of the Enable call above, on the following slot; both are parameterless, so only
    /// their order distinguishes them at the native boundary.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678284)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void DisableFocusDependentRotationCenterCorrection();
    
    /// <summary>
    /// A getter for a property that takes an argument, written as a method because C# cannot
    /// declare a named property with parameters; SpecialName marks it as an accessor in metadata.
    /// It is the only IOptics2 member without a DispId, and it sits on the last slot of the
    /// interface.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    Rendario.Common.gen.CoordinateFloat get_MaximumNominalFullScanFieldOfView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IColumnMode")] IColumnMode2 pMode);
}

/// <summary>
/// Managed handler type whose single parameter matches IOptics2Events.MagnificationChanged;
/// ComVisibleAttribute(false) keeps the delegate out of COM type export, so only .NET code uses it.
/// </summary>
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void IOptics2Events_MagnificationChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IMagnification")] IMagnification pVal);

/// <summary>
/// Matches IOptics2Events.CameraLengthChanged parameter for parameter, carrying an ICameraLength.
/// </summary>
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void IOptics2Events_CameraLengthChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.ICameraLength")] ICameraLength pVal);

/// <summary>
/// Matches IOptics2Events.FullScanFieldOfViewChanged; the argument is a CoordinateFloat reference,
/// not a copied struct.
/// </summary>
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void IOptics2Events_FullScanFieldOfViewChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] Rendario.Common.gen.CoordinateFloat pVal);

/// <summary>
/// Carries a plain double passed by value, unlike the three interface-typed handlers above.
/// </summary>
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void IOptics2Events_ProbeConvergenceSemiAngleChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double val);

/// <summary>
/// Carries a bool; in the matching IOptics2Events method that bool crosses COM with the default
/// VARIANT_BOOL marshalling.
/// </summary>
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public delegate void IOptics2Events_FocusDependentRotationCenterCorrectionEnabledChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool val);

/// <summary>
/// Callback interface with five methods in slot order. A managed sink implementing it must keep
/// this GUID and member order exactly, because a native caller reaches each method by position.
/// Each method has a delegate above with the same parameters, so a sink can forward every call to
/// its handler unchanged.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("D1A53848-9B08-456F-B7C6-8DC13E74AF6D")]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
public interface IOptics2Events {
    
    /// <summary>
    /// Receives the IMagnification as an [In] interface pointer; this declaration returns nothing
    /// to the caller beyond the HRESULT.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void MagnificationChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IMagnification")] IMagnification pVal);
    
    /// <summary>
    /// Second slot; receives an ICameraLength wrapper in the same way.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void CameraLengthChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.ICameraLength")] ICameraLength pVal);
    
    /// <summary>
    /// Receives a CoordinateFloat reference, the same type that SetFullScanFieldOfView takes.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void FullScanFieldOfViewChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] Rendario.Common.gen.CoordinateFloat pVal);
    
    /// <summary>
    /// Receives a double by value; the same-named IOptics3 property is also a double.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void ProbeConvergenceSemiAngleChanged([System.Runtime.InteropServices.InAttribute()] double val);
    
    /// <summary>
    /// Receives the bool as a VARIANT_BOOL on the native side; it is the only flag-valued callback
    /// here.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678276)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void FocusDependentRotationCenterCorrectionEnabledChanged([System.Runtime.InteropServices.InAttribute()] bool val);
}

/// <summary>
/// Separate imported interface with its own GUID. It repeats the magnification, field-of-view,
/// camera-length, imaging and rotation-centre members of IOptics2 on different slots and adds beam,
/// intensity, spot-size, range and focus members. Every accessor takes its own slot, so adding a
/// setter to a read-only property shifts every later member.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
[System.Runtime.InteropServices.GuidAttribute("05A61EB7-FB90-465B-80C1-0B347A3AA367")]
public interface IOptics3 {
    
    /// <summary>
    /// Marshalled as IUnknown and typed object, so the caller gets an untyped COM wrapper and must
    /// cast it to the interface it needs; that cast runs QueryInterface and throws
    /// InvalidCastException if the object lacks that interface.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
    object Alignments {
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Same untyped IUnknown pattern as Alignments, on the next slot.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
    object Deflectors {
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Untyped IUnknown result like the two above; the caller picks the target interface when
    /// casting.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
    object Stigmators {
        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Last of the four untyped group properties before the scalar values.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
    object Lenses {
        [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Read-only double; the settable Intensity further down is a separate getter and setter pair,
    /// and nothing in these declarations links the two values.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678276)]
    double IntensityForMinimalProbe {
        [System.Runtime.InteropServices.DispIdAttribute(1610678276)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Read-write CoordinateFloat marshalled as an interface pointer in both directions.
    /// ImageBeamTilt below has the same type but its own slots, and these declarations do not state
    /// how the raw and non-raw values relate.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678277)]
    [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
    Rendario.Common.gen.CoordinateFloat RawImageBeamTilt {
        [System.Runtime.InteropServices.DispIdAttribute(1610678277)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        // The setter shares the property's DispId and takes the slot after the getter; only the
        // object reference crosses as [In].
        [System.Runtime.InteropServices.DispIdAttribute(1610678277)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        set;
    }
    
    /// <summary>
    /// Same read-write shape as RawImageBeamTilt; the getter and setter occupy their own two slots.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678279)]
    [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
    Rendario.Common.gen.CoordinateFloat RawImageBeamShift {
        [System.Runtime.InteropServices.DispIdAttribute(1610678279)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        [System.Runtime.InteropServices.DispIdAttribute(1610678279)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        set;
    }
    
    /// <summary>
    /// Read-write CoordinateFloat, distinct from RawImageBeamTilt only by slot position.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678281)]
    [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
    Rendario.Common.gen.CoordinateFloat ImageBeamTilt {
        [System.Runtime.InteropServices.DispIdAttribute(1610678281)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        [System.Runtime.InteropServices.DispIdAttribute(1610678281)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        set;
    }
    
    /// <summary>
    /// Read-write CoordinateFloat like the three before it; reordering these four would swap which
    /// native property each name reaches.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678283)]
    [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
    Rendario.Common.gen.CoordinateFloat ImageBeamShift {
        [System.Runtime.InteropServices.DispIdAttribute(1610678283)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        [System.Runtime.InteropServices.DispIdAttribute(1610678283)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        set;
    }
    
    /// <summary>
    /// Settable double passed by value with [In]. Any range check happens natively and reaches the
    /// caller only as an exception from the setter.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678285)]
    double Intensity {
        [System.Runtime.InteropServices.DispIdAttribute(1610678285)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        [System.Runtime.InteropServices.DispIdAttribute(1610678285)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set;
    }
    
    /// <summary>
    /// Settable double. ProbeConvergenceSemiAngleRange further down returns a RangeFloat that a
    /// caller can read first, because the setter does no clamping on the managed side.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678287)]
    double ProbeConvergenceSemiAngle {
        [System.Runtime.InteropServices.DispIdAttribute(1610678287)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        [System.Runtime.InteropServices.DispIdAttribute(1610678287)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set;
    }
    
    /// <summary>
    /// Read-only lower bound for SpotSizeIndex. A caller can clamp before writing; with reported
    /// bounds 1 and 11, a request of 12 would be reduced to 11 before the setter call.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678288)]
    int MinSpotSizeIndex {
        [System.Runtime.InteropServices.DispIdAttribute(1610678288)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Read-only upper bound, read alongside MinSpotSizeIndex.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678289)]
    int MaxSpotSizeIndex {
        [System.Runtime.InteropServices.DispIdAttribute(1610678289)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Settable int index; writing a value outside the bounds reported above is left to the native
    /// side to reject.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678290)]
    int SpotSizeIndex {
        [System.Runtime.InteropServices.DispIdAttribute(1610678290)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        [System.Runtime.InteropServices.DispIdAttribute(1610678290)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set;
    }
    
    /// <summary>
    /// Settable double; the read-only MinimumIlluminatedAreaDiameterForParallelBeam and
    /// MaximumIlluminatedAreaDiameterForParallelBeam declared later carry bounds under their own
    /// names.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678292)]
    double IlluminatedAreaDiameter {
        [System.Runtime.InteropServices.DispIdAttribute(1610678292)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        [System.Runtime.InteropServices.DispIdAttribute(1610678292)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.InAttribute()]
        set;
    }
    
    /// <summary>
    /// Same signature as IOptics2.GetMagnifications but on a different slot here; a call through an
    /// IOptics3 reference uses this slot, so each declaration must match its own native layout.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678294)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IMagnificationCollection GetMagnifications([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IColumnMode")] IColumnMode2 pMode);
    
    /// <summary>
    /// Repeat of the IOptics2 setter, bound to this interface's slot order.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678295)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetMagnification([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IMagnification")] IMagnification pVal);
    
    /// <summary>
    /// Repeat of IOptics2.GetMagnification; unlike that one, the return also carries a
    /// ComAliasName, which changes metadata only.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678296)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IMagnification")]
    IMagnification GetMagnification();
    
    /// <summary>
    /// Repeat of IOptics2.GetFullScanFieldOfView, returning a CoordinateFloat reference.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678297)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
    Rendario.Common.gen.CoordinateFloat GetFullScanFieldOfView();
    
    /// <summary>
    /// Same out-parameter contract as the IOptics2 version: two bounds and a VARIANT_BOOL
    /// calibration flag, all unusable if the call throws.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678298)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetFullScanFieldOfViewRange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IColumnMode")] IColumnMode2 pMode, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] out Rendario.Common.gen.CoordinateFloat ppMinFov, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] out Rendario.Common.gen.CoordinateFloat ppMaxFov, out bool pIsCalibrated);
    
    /// <summary>
    /// Repeat of the IOptics2 setter; no managed-side clamping to the range above.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678299)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetFullScanFieldOfView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] Rendario.Common.gen.CoordinateFloat pVal);
    
    /// <summary>
    /// Mode-specific camera-length list, repeated on this interface's own slot.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678300)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.ICameraLengthCollection")]
    ICameraLengthCollection GetCameraLengths([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IColumnMode")] IColumnMode2 pMode);
    
    /// <summary>
    /// Repeat of IOptics2.GetCameraLength.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678301)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.ICameraLength")]
    ICameraLength GetCameraLength();
    
    /// <summary>
    /// Repeat of IOptics2.SetCameraLength; failures arrive as exceptions.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678302)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetCameraLength([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.ICameraLength")] ICameraLength pVal);
    
    /// <summary>
    /// Camera properties in, one CoordinateFloat out, as in the IOptics2 version.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678303)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetTemImagingFieldOfView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.OpticsCameraProperties")] OpticsCameraProperties pCamera, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] out Rendario.Common.gen.CoordinateFloat ppFov);
    
    /// <summary>
    /// Same signature as GetTemImagingFieldOfView on the next slot; only the method name selects
    /// which field of view is returned.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678304)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetDiffractionFieldOfView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.OpticsCameraProperties")] OpticsCameraProperties pCamera, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")] out Rendario.Common.gen.CoordinateFloat ppFov);
    
    /// <summary>
    /// Read-only enum crossing as its underlying integer; as with LensType, undeclared values are
    /// kept as they arrive.
    /// </summary>
    [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enObjectiveHmSubMode")]
    [System.Runtime.InteropServices.DispIdAttribute(1610678306)]
    IomOpticsRCW.enObjectiveHmSubMode ObjectiveHmSubMode {
        [System.Runtime.InteropServices.DispIdAttribute(1610678306)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enObjectiveHmSubMode")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Read-only bool exposing the state that the Enable and Disable methods below switch; IOptics2
    /// has no such getter.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678307)]
    bool FocusDependentRotationCenterCorrection {
        [System.Runtime.InteropServices.DispIdAttribute(1610678307)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Parameterless; its effect can be checked afterwards through
    /// FocusDependentRotationCenterCorrection.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678308)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void EnableFocusDependentRotationCenterCorrection();
    
    /// <summary>
    /// Opposite of the Enable call on the following slot.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678309)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void DisableFocusDependentRotationCenterCorrection();
    
    /// <summary>
    /// Read-only lower bound paired with the maximum below; neither is enforced by the
    /// IlluminatedAreaDiameter setter on the managed side.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678310)]
    double MinimumIlluminatedAreaDiameterForParallelBeam {
        [System.Runtime.InteropServices.DispIdAttribute(1610678310)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Read-only upper bound for the same quantity.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678311)]
    double MaximumIlluminatedAreaDiameterForParallelBeam {
        [System.Runtime.InteropServices.DispIdAttribute(1610678311)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// A C# indexer used to declare a read-only property that takes an argument; IndexerName gives
    /// its getter the metadata name get_MinimumNominalFullScanFieldOfView. From C# it is read as
    /// optics3[mode]. Two indexers with the same parameter list cannot coexist, so the maximum
    /// counterpart below is declared as a plain method.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678312)]
    [System.Runtime.CompilerServices.IndexerNameAttribute("MinimumNominalFullScanFieldOfView")]
    [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
    Rendario.Common.gen.CoordinateFloat this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IColumnMode")] IColumnMode2 pMode] {
        [System.Runtime.InteropServices.DispIdAttribute(1610678312)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Called as a method with the mode, as in IOptics2; here it carries a DispId and sits right
    /// after the indexer, keeping the minimum and maximum on adjacent slots.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678313)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    Rendario.Common.gen.CoordinateFloat get_MaximumNominalFullScanFieldOfView([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.IColumnMode")] IColumnMode2 pMode);
    
    /// <summary>
    /// Read-write CoordinateFloat without a mode argument, unlike the minimum and maximum nominal
    /// values above, which each need one.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678314)]
    [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
    Rendario.Common.gen.CoordinateFloat NominalFullScanFieldOfView {
        [System.Runtime.InteropServices.DispIdAttribute(1610678314)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.CoordinateFloat")]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        [System.Runtime.InteropServices.DispIdAttribute(1610678314)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: System.Runtime.InteropServices.InAttribute()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        set;
    }
    
    /// <summary>
    /// Read-only RangeFloat reference; callers can read it to keep ProbeConvergenceSemiAngle within
    /// bounds before setting.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678316)]
    [System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.RangeFloat")]
    Rendario.Common.gen.RangeFloat ProbeConvergenceSemiAngleRange {
        [System.Runtime.InteropServices.DispIdAttribute(1610678316)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("Rendario.Common.RangeFloat")]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Untyped IUnknown result, cast by the caller like Alignments.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678317)]
    object TemFocus {
        [System.Runtime.InteropServices.DispIdAttribute(1610678317)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Same untyped pattern as TemFocus on the next slot.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678318)]
    object StemFocus {
        [System.Runtime.InteropServices.DispIdAttribute(1610678318)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
    
    /// <summary>
    /// Last slot of IOptics3; another untyped IUnknown result the caller must cast before use.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1610678319)]
    object AberrationFreeImageBeamShift {
        [System.Runtime.InteropServices.DispIdAttribute(1610678319)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
}
}
