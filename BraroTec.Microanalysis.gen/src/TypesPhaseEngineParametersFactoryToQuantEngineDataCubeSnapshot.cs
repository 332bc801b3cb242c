/*
 * Managed declarations for native COM classes used in microanalysis: a factory that builds
 * phase-engine parameters and configurations, an asynchronous quantifier and its factory, a
 * quantification engine that takes EDS data and yields images and per-pixel compositions, and a
 * snapshot of the engine's data cube that exposes only getters. No method here has a managed body;
 * each extern InternalCall member is forwarded by the runtime to the COM object created from the
 * class Guid. Control passes from factories, which hand back interfaces, to the engine, which
 * receives counts and reports completion through MaPromise arguments, and from GetDataCubeSnapshot
 * to the snapshot's per-layer and per-segment getters. Each Dummy class implements the same
 * interface as its partner under its own Guid.
 */
namespace BraroTec.Microanalysis.gen {

    /// <summary>
    /// With ComImport, `new` on this class asks COM to create the object whose class id is this
    /// Guid, so changing it makes creation fail unless a matching class is registered.
    /// ClassInterfaceType.None means callers reach the methods only through the implemented
    /// interfaces.
    /// </summary>
    [System.Runtime.InteropServices.Guid("84AA6C0C-FBA6-40F6-9DE2-77CDAE344DD9")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class PhaseEngineParametersFactoryClass : IPhaseEngineParametersFactory, PhaseEngineParametersFactory {
        /// <summary>
        /// An interface return crosses as a COM interface pointer and comes back wrapped in a
        /// runtime callable wrapper. The MaResolution argument is passed in only, so any change the
        /// native side makes to it is not copied back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineBoundParameters CreateEngineParameters([System.Runtime.InteropServices.In()] MaResolution Resolution);
        
        /// <summary>
        /// Both config variants below return the same IPhaseEngineConfig type, so a caller tells
        /// offline from online only by which method it called, not by the returned type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineConfig CreateEngineConfigOffline();
        
        /// <summary>
        /// The result is an interface wrapper whose lifetime follows COM reference counting through
        /// the runtime wrapper, not the managed factory that produced it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineConfig CreateEngineConfigOnline();
        
        /// <summary>
        /// The array crosses as a SAFEARRAY of VT_UNKNOWN, so each element is an IUnknown pointer
        /// that the marshaler wraps for the declared ISegmentationConfig element type. The
        /// SegmentationType value selects which set comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        public extern virtual ISegmentationConfig[] CreateSegmentationsConfigsOffline([System.Runtime.InteropServices.In()] SegmentationType Value);
        
        /// <summary>
        /// Same marshaling as the offline variant; only the method the native side runs differs, so
        /// both must keep the SAFEARRAY of VT_UNKNOWN return to match the native signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        public extern virtual ISegmentationConfig[] CreateSegmentationsConfigsOnline([System.Runtime.InteropServices.In()] SegmentationType Value);
        
        /// <summary>
        /// Has no offline or online suffix, unlike its neighbours; the shown code gives no rule for
        /// which of them it matches, so callers should not assume one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineConfig CreateEngineConfig();
        
        /// <summary>
        /// Unsuffixed counterpart of the two segmentation methods above, with the same SAFEARRAY of
        /// VT_UNKNOWN return marshaling and the same in-only SegmentationType argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        public extern virtual ISegmentationConfig[] CreateSegmentationsConfigs([System.Runtime.InteropServices.In()] SegmentationType Value);
        
        /// <summary>
        /// Another IPhaseEngineConfig producer; the kind of config differs only by which native
        /// method runs, since the managed signature is the same as CreateEngineConfig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineConfig CreateEngineRegularConfig();
        
        /// <summary>
        /// Last of the config producers; it takes no arguments, so any choice it makes comes from
        /// the native object's own state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineConfig CreateEngineSlicoConfig();
    }

    /// <summary>
    /// Pairs with PhaseEngineParametersFactoryClass through the same interface but under its own
    /// Guid, and lacks the FCanCreate type-library flag that its partner carries.
    /// </summary>
    [System.Runtime.InteropServices.Guid("F0E244EA-D93D-469F-BFD9-4F6216BB5BF7")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PhaseEngineParametersFactoryDummyClass : IPhaseEngineParametersFactory, PhaseEngineParametersFactoryDummy {
        /// <summary>
        /// Marshaling matches the non-Dummy class exactly; the signatures must stay identical
        /// because both classes implement IPhaseEngineParametersFactory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineBoundParameters CreateEngineParameters([System.Runtime.InteropServices.In()] MaResolution Resolution);
        
        /// <summary>
        /// Returns an interface wrapper like its counterpart; what the native object behind this
        /// Guid puts in it is not shown here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineConfig CreateEngineConfigOffline();
        
        /// <summary>
        /// Same signature and marshaling as the online config method of the creatable factory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineConfig CreateEngineConfigOnline();
        
        /// <summary>
        /// The SAFEARRAY of VT_UNKNOWN return must match the interface declaration, or calls
        /// through IPhaseEngineParametersFactory would not line up with this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        public extern virtual ISegmentationConfig[] CreateSegmentationsConfigsOffline([System.Runtime.InteropServices.In()] SegmentationType Value);
        
        /// <summary>
        /// Mirrors the offline variant above; only the native method called differs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        public extern virtual ISegmentationConfig[] CreateSegmentationsConfigsOnline([System.Runtime.InteropServices.In()] SegmentationType Value);
        
        /// <summary>
        /// Unsuffixed config producer, kept identical to the creatable factory's version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineConfig CreateEngineConfig();
        
        /// <summary>
        /// Array return marshaled as in the other segmentation methods; each element is an
        /// interface wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        public extern virtual ISegmentationConfig[] CreateSegmentationsConfigs([System.Runtime.InteropServices.In()] SegmentationType Value);
        
        /// <summary>
        /// Same contract as CreateEngineRegularConfig on the creatable factory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineConfig CreateEngineRegularConfig();
        
        /// <summary>
        /// Closes the Dummy factory; its member set must stay identical to
        /// PhaseEngineParametersFactoryClass for both to satisfy the shared interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IPhaseEngineConfig CreateEngineSlicoConfig();
    }

    /// <summary>
    /// The Guid lets a type library identify this enum; the integer values are what cross the COM
    /// boundary.
    /// </summary>
    [System.Runtime.InteropServices.Guid("3C38B93A-EB17-49BF-82AB-A740129F3E27")]
    public enum PhasesType {
        
        /// <summary>
        /// The only member, with value 0, so a zero-initialised field of this type already holds
        /// it.
        /// </summary>
        PhasesMaximal = 0,
    }

    /// <summary>
    /// Creatable through `new` like the other ComImport classes, which activates the COM class with
    /// this Guid; QuantAsyncFactoryClass.Create also returns this interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("94711BFF-2929-497E-9357-C57013CB3F03")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class QuantAsyncClass : IQuantAsync, QuantAsync {
        /// <summary>
        /// Returns the current settings as an interface wrapper, so edits through it may reach the
        /// native object directly rather than a copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IQuantMetadata GetQuantSettings();
        
        /// <summary>
        /// The metadata is passed in only as an interface pointer, and the native side keeps
        /// whatever reference it chooses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetQuantSettings([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantMetadata Value);
        
        /// <summary>
        /// The spectrum crosses as a SAFEARRAY of VT_UI4, one unsigned 32-bit count per element;
        /// the ComAlias names the type-library alias for it. The method returns void, so its
        /// outcome reaches the caller only through the MaPromise argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Quantify([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MaPromise result);
    }

    /// <summary>
    /// Pairs with QuantAsyncClass through IQuantAsync under a separate Guid; unlike the creatable
    /// classes it carries no FCanCreate type-library flag.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("62A5B316-4D3A-44D7-93F3-976740377F14")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class QuantAsyncDummyClass : IQuantAsync, QuantAsyncDummy {
        /// <summary>
        /// Same marshaling as QuantAsyncClass.GetQuantSettings, required by the shared interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IQuantMetadata GetQuantSettings();
        
        /// <summary>
        /// In-only interface argument, as in the non-Dummy class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetQuantSettings([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantMetadata Value);
        
        /// <summary>
        /// The spectrum and promise are marshaled exactly as in QuantAsyncClass.Quantify; any
        /// change must be made to both classes and the interface together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Quantify([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MaPromise result);
    }

    /// <summary>
    /// Marked FCanCreate, so the type library lists it as creatable; `new` activates the COM class
    /// with this Guid.
    /// </summary>
    [System.Runtime.InteropServices.Guid("6EE7730C-C78D-471F-A330-20B44213CBFC")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class QuantAsyncFactoryClass : IQuantAsyncFactory, QuantAsyncFactory {
        /// <summary>
        /// Builds an IQuantAsync from the given metadata and a thread count; uint means a negative
        /// count cannot be passed, and zero is not rejected on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IQuantAsync Create([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantMetadata Metadata, [System.Runtime.InteropServices.In()] uint threads);
    }

    /// <summary>
    /// Dummy counterpart of the asynchronous factory, sharing IQuantAsyncFactory under its own
    /// Guid.
    /// </summary>
    [System.Runtime.InteropServices.Guid("065E9D56-DE03-4029-87FD-95CC7137E10C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class QuantAsyncFactoryDummyClass : IQuantAsyncFactory, QuantAsyncFactoryDummy {
        /// <summary>
        /// Same signature as QuantAsyncFactoryClass.Create; both must match the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IQuantAsync Create([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantMetadata Metadata, [System.Runtime.InteropServices.In()] uint threads);
    }

    /// <summary>
    /// Values cross the COM boundary as integers, so renumbering a member changes its meaning on
    /// the native side.
    /// </summary>
    [System.Runtime.InteropServices.Guid("AF25A205-97CD-4A3B-90AA-DAFD0A8D4129")]
    public enum QuantElectronShellType {
        
        /// <summary>
        /// Value 0, the default of any uninitialised field of this enum.
        /// </summary>
        QuantElectronShellK = 0,
        
        /// <summary>
        /// Value 1; the members run in sequence from 0.
        /// </summary>
        QuantElectronShellL = 1,
        
        /// <summary>
        /// Value 2; inserting a member before it would shift the number the native side receives.
        /// </summary>
        QuantElectronShellM = 2,
        
        /// <summary>
        /// Value 3, the highest defined; a cast from any other integer still compiles but names no
        /// member.
        /// </summary>
        QuantElectronShellN = 3,
    }

    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("A41FA605-533F-4117-911F-C0B3520E7F72")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class QuantEngineClass : IQuantEngine, QuantEngine, IQuantEngineDebug {
        /// <summary>
        /// EDS data arrives as a SAFEARRAY of VT_UI2, one unsigned 16-bit value per element, tagged
        /// with an AcquisitionState. The method returns nothing, so any processing outcome is not
        /// reported by this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void ProcessEdsData([System.Runtime.InteropServices.In()] AcquisitionState State, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] EdsData);
        
        /// <summary>
        /// Takes only a promise, so completion of the flush is reported through MaPromise rather
        /// than a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void FlushEdsData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MaPromise promise);
        
        /// <summary>
        /// The directory string crosses as a BSTR; without an In attribute it still travels in
        /// only, as strings do by default. It is implemented through IQuantEngineDebug.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void DumpInternalState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TargetDir);
        
        /// <summary>
        /// Takes no arguments and returns nothing; the images it affects are read later through the
        /// two Acquire methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void Render();
        
        /// <summary>
        /// Returns an IEdsColoringEngineImages wrapper; the same interface type as AcquireImages,
        /// so callers tell the results apart only by which method they called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IEdsColoringEngineImages AcquireCompositeImage();
        
        /// <summary>
        /// Returns the same image interface type as AcquireCompositeImage; the caller holds the
        /// wrapper until it is released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IEdsColoringEngineImages AcquireImages();
        
        /// <summary>
        /// The counts cross as VT_UINT and the energies as VT_UI2, both SAFEARRAYs, along with the
        /// MaRectangle area. Like other asynchronous calls here, completion is reported through the
        /// promise, not a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void ProcessEdsRectangleData([System.Runtime.InteropServices.In()] MaRectangle Area, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UINT)] uint[] CountsPerPoint, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] Energies, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MaPromise promise);
        
        /// <summary>
        /// Returns the coloring config as an interface wrapper, paired with SetColoringConfig
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IQuantColoringConfig GetColoringConfig();
        
        /// <summary>
        /// Setting the coloring config takes a promise, so the new config's effect is reported
        /// through MaPromise rather than on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetColoringConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantColoringConfig Configuration, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MaPromise promise);
        
        /// <summary>
        /// Getter paired with SetColoringAnalysisConfig; returns an interface wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IQuantColoringAnalysisConfig GetColoringAnalysisConfig();
        
        /// <summary>
        /// Like SetColoringConfig, the analysis config setter reports completion through a promise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetColoringAnalysisConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantColoringAnalysisConfig Configuration, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MaPromise promise);
        
        /// <summary>
        /// Getter paired with SetRendererConfig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IQuantRendererConfig GetRendererConfig();
        
        /// <summary>
        /// Unlike the two coloring setters, this one takes no promise and returns void, so its
        /// signature gives no completion signal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetRendererConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantRendererConfig Configuration);
        
        /// <summary>
        /// ElementShareType crosses as its integer value; the same enum also selects the share kind
        /// in the snapshot's element-share getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual void SetElementShareType([System.Runtime.InteropServices.In()] ElementShareType Value);
        
        /// <summary>
        /// X and Y are unsigned 16-bit, so coordinates run 0 to 65535. The result is a SAFEARRAY of
        /// VT_RECORD, so CompositionItem's layout must match the record described in the type
        /// library.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD)]
        public extern virtual CompositionItem[] GetCompositionAt([System.Runtime.InteropServices.In()] ushort X, [System.Runtime.InteropServices.In()] ushort Y);
        
        /// <summary>
        /// Hands out the data cube snapshot; its getters are declared on
        /// QuantEngineDataCubeSnapshotClass below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IQuantEngineDataCubeSnapshot GetDataCubeSnapshot();
    }

    /// <summary>
    /// Has only getters and is reached through QuantEngineClass.GetDataCubeSnapshot; every query
    /// addresses a layer by a byte index, and segment queries add a uint segment index.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("A739BEBB-70AF-4A6B-82A7-5184F243EF3B")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class QuantEngineDataCubeSnapshotClass : IQuantEngineDataCubeSnapshot, QuantEngineDataCubeSnapshot {
        /// <summary>
        /// Returns a SAFEARRAY of VT_UI8, one unsigned 64-bit count per element, for the whole
        /// layer; layerIndex is a byte, so layers 0 to 255 are addressable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI8)]
        public extern virtual ulong[] GetLayerSpectrumCount([System.Runtime.InteropServices.In()] byte layerIndex);
        
        /// <summary>
        /// Returns a single unsigned 64-bit value for one segment of a layer, in contrast to the
        /// array the layer-wide method returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual ulong GetSegmentSpectrumCount([System.Runtime.InteropServices.In()] byte layerIndex, [System.Runtime.InteropServices.In()] uint segmentIndex);
        
        /// <summary>
        /// Returns the layer's data as a SAFEARRAY of VT_UINT and reports spectrumSize through the
        /// out parameter, which the caller needs alongside the flat array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UINT)]
        public extern virtual uint[] GetLayerSpectrumData([System.Runtime.InteropServices.In()] byte layerIndex, out ulong spectrumSize);
        
        /// <summary>
        /// Segment version of the layer data getter, with no size out parameter, so only the
        /// array's own length describes the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UINT)]
        public extern virtual uint[] GetSegmentSpectrumData([System.Runtime.InteropServices.In()] byte layerIndex, [System.Runtime.InteropServices.In()] uint segmentIndex);
        
        /// <summary>
        /// Returns a SAFEARRAY of VT_UI1 bytes; the values carry no documented meaning in the shown
        /// code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)]
        public extern virtual byte[] GetElements();
        
        /// <summary>
        /// Returns a single byte, so the reported count is limited to 0 through 255.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual byte GetNumElementsPadded();
        
        /// <summary>
        /// Net counts come back as signed 32-bit integers (VT_INT), unlike the unsigned spectrum
        /// data above, so negative values are representable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_INT)]
        public extern virtual int[] GetLayerNetCounts([System.Runtime.InteropServices.In()] byte layerIndex);
        
        /// <summary>
        /// Segment variant of GetLayerNetCounts with the same signed element type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_INT)]
        public extern virtual int[] GetSegmentNetCounts([System.Runtime.InteropServices.In()] byte layerIndex, [System.Runtime.InteropServices.In()] uint segmentIndex);
        
        /// <summary>
        /// Element shares come back as 32-bit floats (VT_R4); the ElementShareType argument selects
        /// which kind of share is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R4)]
        public extern virtual float[] GetLayerElementShares([System.Runtime.InteropServices.In()] byte layerIndex, [System.Runtime.InteropServices.In()] ElementShareType shareType);
        
        /// <summary>
        /// Segment variant of GetLayerElementShares; the argument order is layer, segment, then
        /// share type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R4)]
        public extern virtual float[] GetSegmentElementShares([System.Runtime.InteropServices.In()] byte layerIndex, [System.Runtime.InteropServices.In()] uint segmentIndex, [System.Runtime.InteropServices.In()] ElementShareType shareType);
        
        /// <summary>
        /// Returns floats selected by an ActivationType value for the whole layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R4)]
        public extern virtual float[] GetLayerActivationData([System.Runtime.InteropServices.In()] byte layerIndex, [System.Runtime.InteropServices.In()] ActivationType activation);
        
        /// <summary>
        /// Segment variant of GetLayerActivationData, taking the same ActivationType selector.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R4)]
        public extern virtual float[] GetSegmentActivationData([System.Runtime.InteropServices.In()] byte layerIndex, [System.Runtime.InteropServices.In()] uint segmentIndex, [System.Runtime.InteropServices.In()] ActivationType activation);
        
        /// <summary>
        /// Despite the name, returns 32-bit floats rather than booleans, selected by
        /// ActivationType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R4)]
        public extern virtual float[] GetLayerIsShadowData([System.Runtime.InteropServices.In()] byte layerIndex, [System.Runtime.InteropServices.In()] ActivationType activation);
        
        /// <summary>
        /// Segment variant of GetLayerIsShadowData; as with the other segment getters, the layer
        /// index comes first and the selector last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R4)]
        public extern virtual float[] GetSegmentIsShadowData([System.Runtime.InteropServices.In()] byte layerIndex, [System.Runtime.InteropServices.In()] uint segmentIndex, [System.Runtime.InteropServices.In()] ActivationType activation);
    }
}
