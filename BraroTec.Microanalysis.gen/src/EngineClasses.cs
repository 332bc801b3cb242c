// Interop declarations of the EDS engine type library that the first commit lacks and ChemiSemSal calls:
// the engine and loader factories, the runtime, the colouring configurations, periodic-table lines,
// scene and analysis metadata, spectrum info; and the members its callers read on the coclasses.
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Per-element colouring entry held in the Elements arrays of GrossCountColoringConfig and
    /// QuantColoringConfig. The interface derives from IUnknown, so each accessor takes one vtable
    /// slot in declaration order: AtomicNumber get, AtomicNumber set, LineFamily get, and so on.
    /// Reordering or inserting a member moves every later call onto a different native function.
    /// </summary>
    [ComImport, Guid("61523AEE-147B-5ABB-91F6-9AFDFACF38F2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IElementColoringConfig
    {
        /// <summary>
        /// Unsigned 32-bit value. A C# int has to be converted before it is assigned, and nothing
        /// in this declaration checks its range.
        /// </summary>
        uint AtomicNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        EdsLineFamily LineFamily { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        MaColor Color { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// In a COM interface a bool is marshalled by default as a VARIANT_BOOL, so the engine sees
        /// -1 for true and 0 for false rather than a 4-byte C int.
        /// </summary>
        bool Blended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// One emission line of an element, reached through IPeriodicTableElement.Lines. All four
    /// members are getters, so a caller can read a line but not change it through this interface.
    /// </summary>
    [ComImport, Guid("53855C75-7BAF-51E0-9979-4796EED44ABE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPeriodicTableLine
    {
        /// <summary>
        /// Strings use the COM default of BSTR. A null BSTR from the engine arrives as null, not as
        /// an empty string.
        /// </summary>
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        bool IsDefault { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        bool IsBasic { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// A plain double. Marshalling applies no unit conversion, so the value keeps whatever unit
        /// the engine uses.
        /// </summary>
        double Energy { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Reached as IQuantMetadata.Scene. It exposes only the beam energy, as a double.
    /// </summary>
    [ComImport, Guid("205CA4AA-1BBD-56F3-973F-843C082D6980"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISceneMetadata
    {
        double BeamEnergy { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Reached as IQuantMetadata.Analysis. From a descriptor the path is
    /// descriptor.Metadata.Analysis.OverVoltage.
    /// </summary>
    [ComImport, Guid("B5608BEA-79BA-5B4B-9706-1F532829A1F8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IAnalysisMetadata
    {
        double OverVoltage { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// The type that EdsSpectrumReaderClass.Info returns.
    /// </summary>
    [ComImport, Guid("6A868677-8446-573D-A3B2-876AB9FA6076"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdsSpectrumInfo
    {
        /// <summary>
        /// A 64-bit unsigned count. Casting it to int overflows above 2147483647, and casting it to
        /// long overflows above 9223372036854775807.
        /// </summary>
        ulong TotalCounts { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// No members beyond IUnknown. A reference can only be held, passed or cast, and new Runtime()
    /// creates RuntimeClass.
    /// </summary>
    [ComImport, Guid("25A02379-CDD8-53E8-990E-1656781A5ACD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRuntime
    {
    }

    /// <summary>
    /// Factory with a single method that builds a gross-count engine from a data file. The caller
    /// supplies the MaPromise along with the other arguments.
    /// </summary>
    [ComImport, Guid("73DF37EA-65F7-57FA-8B2C-CC9DF70039C4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IGrossCountEngineFactory
    {
        /// <summary>
        /// Every argument is [In]. The two strings become BSTRs for the length of the call, and the
        /// three interface arguments go as interface pointers. There is no PreserveSig, so a
        /// failing HRESULT from the engine is thrown as an exception rather than returned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] IGrossCountEngine CreateFromDataFile([In, MarshalAs(UnmanagedType.BStr)] string EngineName, [In, MarshalAs(UnmanagedType.Interface)] IGrossCountEngineConfig Config, [In, MarshalAs(UnmanagedType.Interface)] IGrossCountEngineBoundParameters Parameters, [In, MarshalAs(UnmanagedType.BStr)] string DataFilePath, [In, MarshalAs(UnmanagedType.Interface)] MaPromise Promise);
    }

    /// <summary>
    /// Two construction paths for a quant engine that differ in segmentation: the HFS path takes a
    /// configuration plus a raw image, the regular path takes a configuration only.
    /// </summary>
    [ComImport, Guid("5C48F89E-A4D1-59C0-8C3F-A9B09BD28393"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineFactory
    {
        /// <summary>
        /// SegmentationImage goes out as a SAFEARRAY of VT_UI1, one byte per element, so its length
        /// is the image's byte count. This declaration does not check that length against any
        /// resolution.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] IQuantEngine CreateHfsFromDataFile([In, MarshalAs(UnmanagedType.BStr)] string EngineName, [In, MarshalAs(UnmanagedType.Interface)] IHfsSegmentationConfig SegmentationConfig, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] SegmentationImage, [In, MarshalAs(UnmanagedType.Interface)] IQuantEngineConfig Config, [In, MarshalAs(UnmanagedType.Interface)] IQuantEngineBoundParameters Parameters, [In, MarshalAs(UnmanagedType.Interface)] IQuantMetadata Metadata, [In, MarshalAs(UnmanagedType.BStr)] string DataFilePath, [In, MarshalAs(UnmanagedType.Interface)] MaPromise Promise);
        /// <summary>
        /// Same argument list as CreateHfsFromDataFile, minus SegmentationImage and with an
        /// IRegularSegmentationConfig. Swapping the order of these two methods would swap their
        /// vtable slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] IQuantEngine CreateRegularFromDataFile([In, MarshalAs(UnmanagedType.BStr)] string EngineName, [In, MarshalAs(UnmanagedType.Interface)] IRegularSegmentationConfig SegmentationConfig, [In, MarshalAs(UnmanagedType.Interface)] IQuantEngineConfig Config, [In, MarshalAs(UnmanagedType.Interface)] IQuantEngineBoundParameters Parameters, [In, MarshalAs(UnmanagedType.Interface)] IQuantMetadata Metadata, [In, MarshalAs(UnmanagedType.BStr)] string DataFilePath, [In, MarshalAs(UnmanagedType.Interface)] MaPromise Promise);
    }

    /// <summary>
    /// Produces loaders. Its method returns the EdsExdirLoader coclass interface, which extends
    /// IEdsExdirLoader, so the result can be used wherever IEdsExdirLoader is expected.
    /// </summary>
    [ComImport, Guid("292911F9-2EA6-5BEA-B72E-A79948B1A46D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ILoaderFactory
    {
        /// <summary>
        /// inPath goes to the engine as a BSTR. The returned interface pointer is wrapped as
        /// EdsExdirLoader, and a failing HRESULT is raised as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] EdsExdirLoader CreateEdsExdirLoader([In, MarshalAs(UnmanagedType.BStr)] string inPath);
    }

    /// <summary>
    /// Coclass interface with the same IID as IElementColoringConfig. Its CoClass attribute lets C#
    /// write new ElementColoringConfig(), which the compiler turns into creating an
    /// ElementColoringConfigClass.
    /// </summary>
    [ComImport, Guid("61523AEE-147B-5ABB-91F6-9AFDFACF38F2"), CoClass(typeof(ElementColoringConfigClass))]
    public interface ElementColoringConfig : IElementColoringConfig
    {
    }

    /// <summary>
    /// The Guid here is the CLSID used at creation. FCanCreate marks the class as creatable, and
    /// ClassInterfaceType.None means no class interface is generated, so members are reached
    /// through IElementColoringConfig.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2F9D2F2E-9216-5C8F-A554-5B27F2B8C4CF")]
    [ComImport]
    public class ElementColoringConfigClass : IElementColoringConfig, ElementColoringConfig
    {
        /// <summary>
        /// extern members have no managed body. The runtime forwards each call to the matching
        /// interface slot on the COM object, so these four members must keep the interface's names
        /// and types.
        /// </summary>
        public virtual extern uint AtomicNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern EdsLineFamily LineFamily { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern MaColor Color { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        public virtual extern bool Blended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Coclass interface sharing IGrossCountColoringConfig's IID. new GrossCountColoringConfig()
    /// creates a GrossCountColoringConfigClass.
    /// </summary>
    [ComImport, Guid("9B1D5F02-61E4-568E-A2DA-18D1A4A0CC42"), CoClass(typeof(GrossCountColoringConfigClass))]
    public interface GrossCountColoringConfig : IGrossCountColoringConfig
    {
    }

    /// <summary>
    /// Creatable coclass with its own CLSID. Its only member mirrors
    /// IGrossCountColoringConfig.Elements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1AAEDB86-2C64-5464-A425-FC6C624B402E")]
    [ComImport]
    public class GrossCountColoringConfigClass : IGrossCountColoringConfig, GrossCountColoringConfig
    {
        /// <summary>
        /// Setting Elements passes the whole array in one call. Under COM interop it crosses as a
        /// SAFEARRAY, and a null array and an empty array reach the engine as different arguments.
        /// </summary>
        public virtual extern IElementColoringConfig[] Elements { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Quant counterpart of GrossCountColoringConfig. It has its own IID, so an object of one kind
    /// does not satisfy a cast to the other kind's interface.
    /// </summary>
    [ComImport, Guid("E3B3DB36-9480-5E6C-A535-EC9A4426EC55"), CoClass(typeof(QuantColoringConfigClass))]
    public interface QuantColoringConfig : IQuantColoringConfig
    {
    }

    /// <summary>
    /// Creatable coclass with its own CLSID. new QuantColoringConfig() creates it.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("40C6ED06-E24A-5761-8E75-198A1E140EE4")]
    [ComImport]
    public class QuantColoringConfigClass : IQuantColoringConfig, QuantColoringConfig
    {
        /// <summary>
        /// Same shape as GrossCountColoringConfigClass.Elements, but bound to IQuantColoringConfig.
        /// </summary>
        public virtual extern IElementColoringConfig[] Elements { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Coclass interface sharing IGrossCountEngineFactory's IID. new GrossCountEngineFactory()
    /// creates a GrossCountEngineFactoryClass.
    /// </summary>
    [ComImport, Guid("73DF37EA-65F7-57FA-8B2C-CC9DF70039C4"), CoClass(typeof(GrossCountEngineFactoryClass))]
    public interface GrossCountEngineFactory : IGrossCountEngineFactory
    {
    }

    /// <summary>
    /// CLSID of the gross-count engine factory, which FCanCreate marks as creatable.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("49952A6C-7883-510A-A54B-9F66BFD405DB")]
    [ComImport]
    public class GrossCountEngineFactoryClass : IGrossCountEngineFactory, GrossCountEngineFactory
    {
        /// <summary>
        /// Must keep the exact signature and MarshalAs settings of
        /// IGrossCountEngineFactory.CreateFromDataFile, because the call runs through that
        /// interface's slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IGrossCountEngine CreateFromDataFile([In, MarshalAs(UnmanagedType.BStr)] string EngineName, [In, MarshalAs(UnmanagedType.Interface)] IGrossCountEngineConfig Config, [In, MarshalAs(UnmanagedType.Interface)] IGrossCountEngineBoundParameters Parameters, [In, MarshalAs(UnmanagedType.BStr)] string DataFilePath, [In, MarshalAs(UnmanagedType.Interface)] MaPromise Promise);
    }

    /// <summary>
    /// Coclass interface for the quant engine factory. new QuantEngineFactory() creates a
    /// QuantEngineFactoryClass.
    /// </summary>
    [ComImport, Guid("5C48F89E-A4D1-59C0-8C3F-A9B09BD28393"), CoClass(typeof(QuantEngineFactoryClass))]
    public interface QuantEngineFactory : IQuantEngineFactory
    {
    }

    /// <summary>
    /// CLSID of the quant engine factory.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("86D88527-15D1-51B6-9917-219775349190")]
    [ComImport]
    public class QuantEngineFactoryClass : IQuantEngineFactory, QuantEngineFactory
    {
        /// <summary>
        /// Mirrors IQuantEngineFactory.CreateHfsFromDataFile, including the SAFEARRAY VT_UI1
        /// marshalling of SegmentationImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IQuantEngine CreateHfsFromDataFile([In, MarshalAs(UnmanagedType.BStr)] string EngineName, [In, MarshalAs(UnmanagedType.Interface)] IHfsSegmentationConfig SegmentationConfig, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] SegmentationImage, [In, MarshalAs(UnmanagedType.Interface)] IQuantEngineConfig Config, [In, MarshalAs(UnmanagedType.Interface)] IQuantEngineBoundParameters Parameters, [In, MarshalAs(UnmanagedType.Interface)] IQuantMetadata Metadata, [In, MarshalAs(UnmanagedType.BStr)] string DataFilePath, [In, MarshalAs(UnmanagedType.Interface)] MaPromise Promise);
        /// <summary>
        /// Mirrors IQuantEngineFactory.CreateRegularFromDataFile. Its parameter list has to stay in
        /// step with the interface's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IQuantEngine CreateRegularFromDataFile([In, MarshalAs(UnmanagedType.BStr)] string EngineName, [In, MarshalAs(UnmanagedType.Interface)] IRegularSegmentationConfig SegmentationConfig, [In, MarshalAs(UnmanagedType.Interface)] IQuantEngineConfig Config, [In, MarshalAs(UnmanagedType.Interface)] IQuantEngineBoundParameters Parameters, [In, MarshalAs(UnmanagedType.Interface)] IQuantMetadata Metadata, [In, MarshalAs(UnmanagedType.BStr)] string DataFilePath, [In, MarshalAs(UnmanagedType.Interface)] MaPromise Promise);
    }

    /// <summary>
    /// Coclass interface for the loader factory. new LoaderFactory() creates a LoaderFactoryClass.
    /// </summary>
    [ComImport, Guid("292911F9-2EA6-5BEA-B72E-A79948B1A46D"), CoClass(typeof(LoaderFactoryClass))]
    public interface LoaderFactory : ILoaderFactory
    {
    }

    /// <summary>
    /// CLSID of the loader factory.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0D877F5A-2E40-5F86-8288-6C68DFEE0953")]
    [ComImport]
    public class LoaderFactoryClass : ILoaderFactory, LoaderFactory
    {
        /// <summary>
        /// Forwards to ILoaderFactory.CreateEdsExdirLoader and returns the same EdsExdirLoader
        /// wrapper type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern EdsExdirLoader CreateEdsExdirLoader([In, MarshalAs(UnmanagedType.BStr)] string inPath);
    }

    /// <summary>
    /// Coclass interface for the runtime object. Because IRuntime is empty, creating it is the only
    /// thing this interface enables.
    /// </summary>
    [ComImport, Guid("25A02379-CDD8-53E8-990E-1656781A5ACD"), CoClass(typeof(RuntimeClass))]
    public interface Runtime : IRuntime
    {
    }

    /// <summary>
    /// CLSID of the runtime. The class declares no members, matching IRuntime.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9BCC2569-E011-591A-A8E6-C0FFA421838A")]
    [ComImport]
    public class RuntimeClass : IRuntime, Runtime
    {
    }

    /// <summary>
    /// Coclass interface for the quant parameters factory. new QuantEngineParametersFactory()
    /// creates a QuantEngineParametersFactoryClass.
    /// </summary>
    [ComImport, Guid("227ACAED-1D27-5522-8C37-5A0DAB64600C"), CoClass(typeof(QuantEngineParametersFactoryClass))]
    public interface QuantEngineParametersFactory : IQuantEngineParametersFactory
    {
    }

    /// <summary>
    /// Builds the configuration and parameter objects that the quant engine factory methods take.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8023C74C-EA1D-5738-A603-98948C991C69")]
    [ComImport]
    public class QuantEngineParametersFactoryClass : IQuantEngineParametersFactory, QuantEngineParametersFactory
    {
        /// <summary>
        /// Takes no input and returns renderer parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IQuantRendererParameters CreateRendererParameters();
        /// <summary>
        /// MaResolution is passed [In] by value. The result type, IQuantEngineBoundParameters, is
        /// what both IQuantEngineFactory methods take as Parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IQuantEngineBoundParameters CreateEngineParameters([In] MaResolution Resolution);
        /// <summary>
        /// Returns an IQuantColoringConfig, which can be assigned to
        /// IQuantEngineConfig.ColoringConfig.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IQuantColoringConfig CreateColoringConfig();
        /// <summary>
        /// Returns an IQuantColoringAnalysisConfig, which declares no members of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IQuantColoringAnalysisConfig CreateColoringAnalysisConfig();
        /// <summary>
        /// Takes an ISegmentation object and returns a renderer configuration built for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IQuantRendererConfig CreateRendererConfig([In, MarshalAs(UnmanagedType.Interface)] ISegmentation inSegmentation);
        /// <summary>
        /// Takes an ISegmentation object. The result is the IQuantEngineConfig that both quant
        /// engine factory methods expect as Config.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IQuantEngineConfig CreateEngineConfig([In, MarshalAs(UnmanagedType.Interface)] ISegmentation inSegmentation);
        /// <summary>
        /// Builds a configuration without a segmentation argument. Its name pairs it with
        /// CreateRegularFromDataFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IQuantEngineConfig CreateEngineRegularConfig();
        /// <summary>
        /// Builds a configuration without a segmentation argument. Its name pairs it with
        /// CreateHfsFromDataFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] public virtual extern IQuantEngineConfig CreateEngineHfsConfig();
    }

    public partial class GrossCountEngineImagesClass
    {
        /// <summary>
        /// Read-only: there is no setter, so colours are changed through the Elements setter of the
        /// returned IGrossCountColoringConfig.
        /// </summary>
        public virtual extern IGrossCountColoringConfig ColoringConfig { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class GrossCountEngineImagesDummyClass
    {
        /// <summary>
        /// Gives the dummy images coclass the same read-only ColoringConfig member.
        /// </summary>
        public virtual extern IGrossCountColoringConfig ColoringConfig { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class QuantEngineClass
    {
        /// <summary>
        /// ISegmentationConfig declares no members. Any further use needs a cast, which queries the
        /// object for another IID and throws InvalidCastException if the object lacks it.
        /// </summary>
        public virtual extern ISegmentationConfig SegmentationConfig { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class QuantEngineDummyClass
    {
        /// <summary>
        /// The same SegmentationConfig getter, on the dummy quant engine coclass.
        /// </summary>
        public virtual extern ISegmentationConfig SegmentationConfig { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class MaImageClass
    {
        /// <summary>
        /// Both getters return their values by value from the native image.
        /// </summary>
        public virtual extern MaPixelFormat PixelFormat { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern MaResolution Resolution { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class MaImageDummyClass
    {
        /// <summary>
        /// The same two getters, on the dummy image coclass.
        /// </summary>
        public virtual extern MaPixelFormat PixelFormat { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern MaResolution Resolution { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class EdsSpectrumReaderClass
    {
        /// <summary>
        /// Returns the IEdsSpectrumInfo whose TotalCounts holds the spectrum's 64-bit count total.
        /// </summary>
        public virtual extern IEdsSpectrumInfo Info { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

}
