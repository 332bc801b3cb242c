/*
 * Declares .NET bindings for native COM classes and the enums they exchange, so managed code can
 * create those objects by their GUID and call them through their interfaces. Each class is
 * ComImport and its methods are extern with InternalCall, so no method body runs in managed code
 * and every call is forwarded to the native object. The types connect through their signatures:
 * the factories return IEdsStreamWriter and IEmsaFile, the engine hands out
 * IEdsColoringEngineImages, the descriptor builder turns an IGrossCountEngine into an
 * IGrossCountEngineDescriptor, and the Exdir saver and loader take or return that descriptor.
 * Arrays cross as SAFEARRAYs, strings as BSTRs and enums as their integer values, so changing any
 * attribute or enum number changes the contract seen by the native side.
 */
namespace BraroTec.Microanalysis.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so callers reach Push,
    /// Finalize and Discard through IEdsStreamWriter, and the GUID is the CLSID that new uses to
    /// create the native object.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("F38C0BF8-6D47-4FAE-BAA1-46B650054686")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class EdsStreamWriterDummyClass : IEdsStreamWriter, EdsStreamWriterDummy
    {
        
        /// <summary>
        /// The array is sent as a SAFEARRAY of unsigned 16-bit values, and [In] means the
        /// marshaller does not copy its contents back into inData after the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Push([InAttribute()] [MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2)] ushort[] inData);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Finalize();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Discard();
    }
    
    /// <summary>
    /// Carries the FCanCreate type library flag, which EdsStreamWriterFactoryDummyClass lacks; both
    /// implement IEdsStreamWriterFactory, so code holding that interface can use either, and only
    /// the GUID chosen at creation decides which native object answers.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("AB5703D3-3C2A-473A-96F9-223484842148")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class EdsStreamWriterFactoryClass : IEdsStreamWriterFactory, EdsStreamWriterFactory
    {
        
        /// <summary>
        /// The writer comes back as a COM interface pointer of the same type
        /// EdsStreamWriterDummyClass implements; filePath crosses as a BSTR and bufferSize as an
        /// unsigned 64-bit value, so a negative size cannot be expressed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEdsStreamWriter CreateStreamWriter([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filePath, [InAttribute()] MaResolution resolutionOfData, [InAttribute()] ulong bufferSize);
    }
    
    /// <summary>
    /// Same method signature and interface as EdsStreamWriterFactoryClass under a different CLSID,
    /// so any change to CreateStreamWriter has to be made in both classes.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("C3D2DC85-EA43-4CA5-83B0-12FA87C19034")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class EdsStreamWriterFactoryDummyClass : IEdsStreamWriterFactory, EdsStreamWriterFactoryDummy
    {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEdsStreamWriter CreateStreamWriter([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filePath, [InAttribute()] MaResolution resolutionOfData, [InAttribute()] ulong bufferSize);
    }
    
    /// <summary>
    /// Members are numbered explicitly from 0 to 12 without gaps, and the number is what crosses to
    /// native code, so renumbering a member changes what the COM side receives; EdsWindowNone holds
    /// 0, which is also the value of an unset field of this type.
    /// </summary>
    [GuidAttribute("CC761BA2-AC63-4B5D-9E86-8CF37DD98D0B")]
    public enum EdsWindowType
    {
        
        EdsWindowNone = 0,
        
        EdsWindowBeryllium = 1,
        
        EdsWindowParylene = 2,
        
        EdsWindowAluminum = 3,
        
        EdsWindowZMax = 4,
        
        EdsWindowQuantum = 5,
        
        EdsWindowNorvar = 6,
        
        EdsWindowPlexus = 7,
        
        EdsWindowPtwTp = 8,
        
        EdsWindowAp3 = 9,
        
        EdsWindowAp5 = 10,
        
        EdsWindowAmptekC2 = 11,
        
        EdsWindowAmptekC5 = 12,
    }
    
    [GuidAttribute("83B2EB5B-C018-47EE-961E-26A60D611F72")]
    public enum ElementShareType
    {
        
        /// <summary>
        /// Each value here has two names, because the est members below reuse 0 and 1; ToString and
        /// Enum.GetName on such a value may return either name, so compare share types by value,
        /// not by their text.
        /// </summary>
        WeightPercentage = 0,
        
        AtomicPercentage = 1,

        // The names the callers use for the same share types.
        estWeightPerCent = WeightPercentage,
        estAtomPerCent = AtomicPercentage,
    }
    
    /// <summary>
    /// EmsaDataY holds 0, so default(EmsaDataType) is EmsaDataY rather than EmsaDataXY.
    /// </summary>
    [GuidAttribute("169152CF-F9DC-40DD-9B11-8B92808BBD89")]
    public enum EmsaDataType
    {
        
        EmsaDataY = 0,
        
        EmsaDataXY = 1,
    }
    
    /// <summary>
    /// Members run from 0 through 8 without gaps; as with the other enums here, only the number
    /// crosses the interop boundary, so the names can change without affecting native code but the
    /// numbers cannot.
    /// </summary>
    [GuidAttribute("8E885321-7119-4B2E-9888-F4CFB380177C")]
    public enum EmsaEdsDetType
    {
        
        EmsaEdsDetSIBEW = 0,
        
        EmsaEdsDetSIUTW = 1,
        
        EmsaEdsDetSIWLS = 2,
        
        EmsaEdsDetGEBEW = 3,
        
        EmsaEdsDetGEUTW = 4,
        
        EmsaEdsDetGEWLS = 5,
        
        EmsaEdsDetSDBEW = 6,
        
        EmsaEdsDetSDUTW = 7,
        
        EmsaEdsDetSDWLS = 8,
    }
    
    /// <summary>
    /// EmsaElsDetSerial holds 0 and is therefore the default value of this type.
    /// </summary>
    [GuidAttribute("03AA1A0B-85A1-458C-BB7E-E1B1C5D977EF")]
    public enum EmsaElsDetType
    {
        
        EmsaElsDetSerial = 0,
        
        EmsaElsDetParalel = 1,
    }
    
    /// <summary>
    /// Offers three ways to obtain an IEmsaFile: empty, from a path, or from a string passed in
    /// memory; both string arguments cross as BSTRs and each result is returned as a COM interface
    /// pointer.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("F033822B-FD41-476C-9CB1-FFD287B6BCDD")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class EmsaFileFactoryClass : IEmsaFileFactory, EmsaFileFactory
    {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEmsaFile CreateEmpty();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEmsaFile CreateFromFile([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string inPathToEmsaFile);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEmsaFile CreateFromMemory([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string inEmsaData);
    }
    
    /// <summary>
    /// Mirrors EmsaFileFactoryClass method for method and, unlike the stream writer dummy factory,
    /// also carries FCanCreate; only the CLSID separates the two.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("0EA1B176-6CAE-4AF0-803B-67CE460B6E5F")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class EmsaFileFactoryDummyClass : IEmsaFileFactory, EmsaFileFactoryDummy
    {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEmsaFile CreateEmpty();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEmsaFile CreateFromFile([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string inPathToEmsaFile);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEmsaFile CreateFromMemory([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string inEmsaData);
    }

    /// <summary>
    /// Members run from 0 through 3; EmsaOperModeImage is the default value of an unset field.
    /// </summary>
    [GuidAttribute("77838D4E-3B16-4DF1-88BC-86C0B6745794")]
    public enum EmsaOperModeType
    {
        
        EmsaOperModeImage = 0,
        
        EmsaOperModeDiffr = 1,
        
        EmsaOperModeScimg = 2,
        
        EmsaOperModeScdif = 3,
    }

    /// <summary>
    /// EmsaSignalEds holds 0 and is the default; the five values are contiguous from 0 to 4.
    /// </summary>
    [GuidAttribute("5476290F-D6A9-49CB-B77D-904766DE7845")]
    public enum EmsaSignalType
    {
        
        EmsaSignalEds = 0,
        
        EmsaSignalWds = 1,
        
        EmsaSignalEls = 2,
        
        EmsaSignalCls = 3,
        
        EmsaSignalGam = 4,
    }

    /// <summary>
    /// Uniform holds 0, so a FogMode field that is never assigned reads as Uniform.
    /// </summary>
    [GuidAttribute("7BE37D9C-C10B-47E8-A33A-4A59D9EF8316")]
    public enum FogMode
    {
        
        Uniform = 0,
        
        Constant = 1,
        
        Manual = 2,
    }
    
    /// <summary>
    /// Calls go through IGrossCountEngine: data enters through ProcessEdsData and
    /// ProcessEdsRectangleData, FlushEdsData and SetColoringConfig take an MaPromise, and the
    /// engine hands out image sets and configuration objects; unlike the descriptor builder it
    /// carries no FCanCreate flag.
    /// </summary>
    [ComImport()]
    [GuidAttribute("C60F2B60-5593-41CC-BDD8-4899100BF744")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class GrossCountEngineClass : IGrossCountEngine, GrossCountEngine
    {
        
        /// <summary>
        /// State is passed by value as an AcquisitionState, and EdsData as an in-only SAFEARRAY of
        /// unsigned 16-bit values, so the native side cannot hand changed contents back through
        /// this array.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessEdsData([InAttribute()] AcquisitionState State, [InAttribute()] [MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2)] ushort[] EdsData);
        
        /// <summary>
        /// Returns nothing; apart from the call itself, the caller's only link to what the native
        /// side does here is the MaPromise object it passes in.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void FlushEdsData([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] MaPromise promise);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void DumpInternalState([MarshalAsAttribute(UnmanagedType.BStr)] string TargetDir);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Render();
        
        /// <summary>
        /// Returns the same interface type as AcquireImages, so both results can be handled by the
        /// same consuming code.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEdsColoringEngineImages AcquireCompositeImage();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEdsColoringEngineImages AcquireImages();
        
        /// <summary>
        /// One call carries the area, the per-point counts as a SAFEARRAY of VT_UINT (32-bit
        /// unsigned) and the energies as VT_UI2 (16-bit unsigned), all in only; with no managed
        /// body, nothing on the managed side checks how the two array lengths relate.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessEdsRectangleData([InAttribute()] MaRectangle Area, [InAttribute()] [MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UINT)] uint[] CountsPerPoint, [InAttribute()] [MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2)] ushort[] Energies, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] MaPromise promise);
        
        /// <summary>
        /// The configuration object returned here has the same interface type that
        /// SetColoringConfig accepts, so a caller can read it, change it and pass it back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IGrossCountColoringConfig GetColoringConfig();
        
        /// <summary>
        /// Unlike SetRendererConfig, this setter also takes an MaPromise, so callers must supply
        /// one for coloring changes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetColoringConfig([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IGrossCountColoringConfig Configuration, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] MaPromise promise);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IGrossCountRendererConfig GetRendererConfig();
        
        /// <summary>
        /// Takes only the configuration, with no MaPromise, unlike SetColoringConfig.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetRendererConfig([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IGrossCountRendererConfig Configuration);
    }
    
    /// <summary>
    /// Creatable via FCanCreate; it is the only shown type that turns an engine into the descriptor
    /// the Exdir saver and loader work with.
    /// </summary>
    [ComImport()]
    [GuidAttribute("8EF22327-3FD1-4D67-8D27-4F6611AC8A5B")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class GrossCountEngineDescriptorBuilderClass : IGrossCountEngineDescriptorBuilder, GrossCountEngineDescriptorBuilder
    {
        
        /// <summary>
        /// Takes the engine as an interface pointer and returns its descriptor; this is the same
        /// type GrossCountEngineExdirSaverClass.SaveDescriptor accepts and
        /// GrossCountEngineExdirLoaderClass.LoadDescriptor returns.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IGrossCountEngineDescriptor Build([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IGrossCountEngine engine);
    }
    
    /// <summary>
    /// Same Build signature as GrossCountEngineDescriptorBuilderClass under a different CLSID,
    /// without the FCanCreate flag.
    /// </summary>
    [ComImport()]
    [GuidAttribute("434EC02E-BBB7-4F78-A853-740BB9608557")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class GrossCountEngineDescriptorBuilderDummyClass : IGrossCountEngineDescriptorBuilder, GrossCountEngineDescriptorBuilderDummy
    {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IGrossCountEngineDescriptor Build([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IGrossCountEngine engine);
    }
    
    /// <summary>
    /// Mirrors GrossCountEngineClass member for member under a different CLSID; because both
    /// implement IGrossCountEngine, a change to one class's signatures must be repeated in the
    /// other.
    /// </summary>
    [ComImport()]
    [GuidAttribute("CF6AD443-32F4-4929-86F7-0E7A5675206C")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class GrossCountEngineDummyClass : IGrossCountEngine, GrossCountEngineDummy
    {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessEdsData([InAttribute()] AcquisitionState State, [InAttribute()] [MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2)] ushort[] EdsData);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void FlushEdsData([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] MaPromise promise);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void DumpInternalState([MarshalAsAttribute(UnmanagedType.BStr)] string TargetDir);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Render();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEdsColoringEngineImages AcquireCompositeImage();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IEdsColoringEngineImages AcquireImages();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessEdsRectangleData([InAttribute()] MaRectangle Area, [InAttribute()] [MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UINT)] uint[] CountsPerPoint, [InAttribute()] [MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2)] ushort[] Energies, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] MaPromise promise);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IGrossCountColoringConfig GetColoringConfig();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetColoringConfig([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IGrossCountColoringConfig Configuration, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] MaPromise promise);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IGrossCountRendererConfig GetRendererConfig();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetRendererConfig([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IGrossCountRendererConfig Configuration);
    }
    
    /// <summary>
    /// Implements IGrossCountEngineLoader, the counterpart of the IGrossCountEngineSaver
    /// implemented by GrossCountEngineExdirSaverClass below.
    /// </summary>
    [ComImport()]
    [GuidAttribute("C3F77E75-046C-4C08-A0C4-6FB9FC26FA4F")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class GrossCountEngineExdirLoaderClass : IGrossCountEngineLoader, GrossCountEngineExdirLoader
    {
        
        /// <summary>
        /// Takes no arguments, so any source for the descriptor is not chosen through this call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IGrossCountEngineDescriptor LoadDescriptor();
    }
    
    [ComImport()]
    [GuidAttribute("BC898690-8CE5-4EA4-A8A0-62632DFDEC23")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class GrossCountEngineExdirSaverClass : IGrossCountEngineSaver, GrossCountEngineExdirSaver
    {
        
        /// <summary>
        /// Accepts the descriptor produced by GrossCountEngineDescriptorBuilderClass.Build and
        /// returns nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveDescriptor([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IGrossCountEngineDescriptor descriptor);
    }
    
    [ComImport()]
    [GuidAttribute("E56751D6-E29A-11ED-B5EA-0242AC120002")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public partial class GrossCountEngineImagesClass : IGrossCountEngineImages, GrossCountEngineImages
    {
        
        /// <summary>
        /// Looks up one image by atomic number and line family; the image comes back as the return
        /// value and its metadata through the out parameter, both as interface pointers, so a
        /// caller must pass an out variable even when it only wants the image.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IMaImage GetElementImage([InAttribute()] uint AtomicNumber, [InAttribute()] EdsLineFamily LineFamily, [MarshalAsAttribute(UnmanagedType.Interface)] out IGrossCountElementImageMetadata Metadata);
    }
    
    [ComImport()]
    [GuidAttribute("E56754CE-E29A-11ED-B5EA-0242AC120002")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public partial class GrossCountEngineImagesDummyClass : IGrossCountEngineImages, GrossCountEngineImagesDummy
    {
        
        /// <summary>
        /// Same lookup as GrossCountEngineImagesClass.GetElementImage under a different CLSID;
        /// signature changes must be made in both classes to keep them interchangeable behind
        /// IGrossCountEngineImages.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern IMaImage GetElementImage([InAttribute()] uint AtomicNumber, [InAttribute()] EdsLineFamily LineFamily, [MarshalAsAttribute(UnmanagedType.Interface)] out IGrossCountElementImageMetadata Metadata);
    }
}
