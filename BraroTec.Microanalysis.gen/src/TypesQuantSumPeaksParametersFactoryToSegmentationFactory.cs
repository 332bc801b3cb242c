/*
 * Declares managed wrappers for COM classes, where each class's Guid attribute is its class id and
 * every method is extern with no managed body, so the runtime forwards each call to the native
 * object through the interface that declares it. The types link up through their signatures. The
 * parameters factory yields the IQuantSumPeaksParameters that the removal factory needs to build a
 * peak remover. The sync factory turns an IQuantMetadata into a quantifier that works on spectra.
 * The segmentation factory yields objects that return layers, while a saver factory and a
 * rendering service stand on their own. Spectra cross the boundary as SAFEARRAYs of 32-bit
 * unsigned integers, interface arguments as interface pointers and strings as BSTRs, and no
 * managed fields hold state.
 */
namespace BraroTec.Microanalysis.gen
{
    /// <summary>
    /// Creatable wrapper whose seven methods each return an interface for one piece of a sum-peak
    /// parameter set. Constructing it with new asks COM for the object by the Guid below, so the
    /// call throws at run time if no class is registered under that id. ClassInterfaceType.None
    /// means no generated class interface is exposed, so IQuantSumPeaksParametersFactory and the
    /// coclass interface are the only ways in.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("6A363B0A-B990-465E-BCA2-DD37D97B621B")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantSumPeaksParametersFactoryClass : IQuantSumPeaksParametersFactory, QuantSumPeaksParametersFactory
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksTauTable CreateTauTable();
        /// <summary>
        /// Extern plus InternalCall means the runtime supplies the body and dispatches to the COM
        /// interface slot, so this signature must stay identical to the one in
        /// IQuantSumPeaksParametersFactory; adding a managed body would not compile.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksTauMetadata CreateTauMetadata();
        /// <summary>
        /// MarshalAs Interface makes the runtime wrap the returned pointer in a runtime callable
        /// wrapper; a null pointer from native code arrives here as null.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksFilterCoefs CreateFilterCoefs();
        /// <summary>
        /// Each of these calls crosses the boundary on its own; nothing on the managed side caches
        /// a result or ties it to one returned earlier.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksEquationsLimits CreateEquationsLimits();
        /// <summary>
        /// CreateCoverUpLimits and CreateCoverUpTolerances return distinct interface types, so the
        /// compiler keeps one from being passed where the other is expected.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksCoverUpLimits CreateCoverUpLimits();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksCoverUpTolerances CreateCoverUpTolerances();
        /// <summary>
        /// The IQuantSumPeaksParameters returned here is the type that
        /// QuantSumPeaksRemovalFactoryClass.Create takes as its second argument, which connects
        /// this factory to peak removal.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksParameters CreateParameters();
    }

    /// <summary>
    /// Implements the same IQuantSumPeaksParametersFactory under a different Guid and coclass
    /// interface, and it carries no FCanCreate flag. Because both classes implement that one
    /// interface, any change to it has to be mirrored in both member lists or neither will compile.
    /// </summary>
    [System.Runtime.InteropServices.Guid("E54781AE-D384-4ED2-A198-02E8F2A6ECD2")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantSumPeaksParametersFactoryDummyClass :
        IQuantSumPeaksParametersFactory,
        QuantSumPeaksParametersFactoryDummy
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksTauTable CreateTauTable();
        /// <summary>
        /// Same contract as CreateTauMetadata in QuantSumPeaksParametersFactoryClass; only the
        /// class id the runtime activates differs.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksTauMetadata CreateTauMetadata();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksFilterCoefs CreateFilterCoefs();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksEquationsLimits CreateEquationsLimits();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksCoverUpLimits CreateCoverUpLimits();
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksCoverUpTolerances CreateCoverUpTolerances();
        /// <summary>
        /// As in the creatable factory, the result can be handed straight to
        /// QuantSumPeaksRemovalFactoryClass.Create.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksParameters CreateParameters();
    }

    /// <summary>
    /// Wrapper for the object that QuantSumPeaksRemovalFactoryClass.Create returns, with a single
    /// RemovePeaks call taking a spectrum and a double Icr. InSpectrum is copied into a VT_UI4
    /// SAFEARRAY and marked In, so nothing is copied back into the caller's array. The returned
    /// SAFEARRAY becomes a new managed uint[] that does not share storage with InSpectrum.
    /// ComAliasName only records the type library alias EdsSpectrum for both arrays and does not
    /// change marshalling. Changing the element type from uint would break the VT_UI4 match.
    /// </summary>
    [System.Runtime.InteropServices.Guid("FA4C6D23-B8C2-4616-8672-59536CB1EEF9")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantSumPeaksRemovalClass : IQuantSumPeaksRemoval, QuantSumPeaksRemoval
    {
        // Methods
        [return: System.Runtime.InteropServices.ComAliasName(
            "BraroTec.Microanalysis.gen.EdsSpectrum")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint[] RemovePeaks([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] InSpectrum, [System.Runtime.InteropServices.In] double Icr);
    }

    /// <summary>
    /// Mirrors QuantSumPeaksRemovalClass under its own Guid and coclass interface; the RemovePeaks
    /// signature has to stay byte-for-byte the same because both classes implement
    /// IQuantSumPeaksRemoval.
    /// </summary>
    [System.Runtime.InteropServices.Guid("337A2E78-DBF0-4D24-B436-39E926E67A39")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantSumPeaksRemovalDummyClass : IQuantSumPeaksRemoval, QuantSumPeaksRemovalDummy
    {
        // Methods
        [return: System.Runtime.InteropServices.ComAliasName(
            "BraroTec.Microanalysis.gen.EdsSpectrum")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint[] RemovePeaks([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] InSpectrum, [System.Runtime.InteropServices.In] double Icr);
    }

    /// <summary>
    /// Creatable factory that builds the peak remover. Create takes an IHistogramMetadata and an
    /// IQuantSumPeaksParameters as In interface pointers. The calls therefore run in this order:
    /// obtain parameters from QuantSumPeaksParametersFactoryClass, pass them with histogram
    /// metadata to Create, then call RemovePeaks on the IQuantSumPeaksRemoval it returns.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("10000D39-C3D6-4B94-97AE-135E10A920CC")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantSumPeaksRemovalFactoryClass :
        IQuantSumPeaksRemovalFactory,
        QuantSumPeaksRemovalFactory
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksRemoval Create([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHistogramMetadata HistogramMetadata, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantSumPeaksParameters SumPeaksParameters);
    }

    /// <summary>
    /// Same Create signature as QuantSumPeaksRemovalFactoryClass but activated by a different Guid
    /// and without the FCanCreate flag.
    /// </summary>
    [System.Runtime.InteropServices.Guid("6603C8FF-8011-4D53-913D-01C5095A1FDC")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantSumPeaksRemovalFactoryDummyClass :
        IQuantSumPeaksRemovalFactory,
        QuantSumPeaksRemovalFactoryDummy
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSumPeaksRemoval Create([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHistogramMetadata HistogramMetadata, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantSumPeaksParameters SumPeaksParameters);
    }

    /// <summary>
    /// Wrapper for the quantifier that QuantSyncFactoryClass.Create returns. It implements
    /// IQuantSync, its coclass interface and IQuantBase. Every spectrum-taking method copies the
    /// uint[] into a VT_UI4 SAFEARRAY and marks it In, so the caller's array is never written back.
    /// </summary>
    [System.Runtime.InteropServices.Guid("1825B62C-D7D0-4DE3-B407-E63FED058098")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantSyncClass : IQuantSync, QuantSync, IQuantBase
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantMetadata GetQuantSettings();
        /// <summary>
        /// Takes the same IQuantMetadata type that QuantSyncFactoryClass.Create receives, so
        /// settings given at creation can be given again through this call; GetQuantSettings above
        /// returns them as the same interface type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetQuantSettings([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantMetadata Value);
        /// <summary>
        /// Returns a single IQuantAnalysisResult interface; the spectrum is the only input, so any
        /// other settings come from what SetQuantSettings or the factory supplied.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantAnalysisResult Quantify([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum);
        /// <summary>
        /// The result comes back as a SAFEARRAY of VT_UNKNOWN, and the marshaller turns each
        /// IUnknown element into an IQuantPeak wrapper. If the element type stops being an
        /// interface, the declared VT_UNKNOWN subtype no longer matches.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantPeak[] FindPeaks([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum);
        /// <summary>
        /// Unlike ProcessSpectrum, this returns a result object rather than a raw array, and it
        /// takes an IQuantGenerateSpectrumSettings pointer as its second input.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantGenerateSpectrumResult GenerateSpectrum([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantGenerateSpectrumSettings settings);
        /// <summary>
        /// Returns a new managed uint[] built from the returned VT_UI4 SAFEARRAY; it is a separate
        /// array from the Spectrum argument even when the lengths match.
        /// </summary>
        [return: System.Runtime.InteropServices.ComAliasName(
            "BraroTec.Microanalysis.gen.EdsSpectrum")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint[] ProcessSpectrum([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantProcessSpectrumSettings settings);
        /// <summary>
        /// Explicit IQuantBase implementation, kept apart from the public GetQuantSettings so that
        /// a call through an IQuantBase reference is bound to that interface's own slot rather than
        /// to the IQuantSync one.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern IQuantMetadata IQuantBase.GetQuantSettings();
        /// <summary>
        /// Setter counterpart of the explicit IQuantBase getter above; it is reachable only by
        /// casting the object to IQuantBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IQuantBase.SetQuantSettings([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantMetadata Value);
    }

    /// <summary>
    /// Mirrors QuantSyncClass, including the explicit IQuantBase pair, under its own Guid and
    /// coclass interface; both classes implement IQuantSync and IQuantBase, so their member lists
    /// must change together.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A5E8F510-2419-487C-828B-107D4D5C8B9B")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantSyncDummyClass : IQuantSync, QuantSyncDummy, IQuantBase
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantMetadata GetQuantSettings();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetQuantSettings([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantMetadata Value);
        /// <summary>
        /// Same marshalling as QuantSyncClass.Quantify: the spectrum goes in as a VT_UI4 SAFEARRAY
        /// and a single interface comes back.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantAnalysisResult Quantify([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum);
        /// <summary>
        /// Elements arrive as IUnknown pointers and are exposed as IQuantPeak, exactly as in
        /// QuantSyncClass.FindPeaks.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantPeak[] FindPeaks([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum);
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantGenerateSpectrumResult GenerateSpectrum([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantGenerateSpectrumSettings settings);
        /// <summary>
        /// Returns a fresh managed array built from the native SAFEARRAY, independent of the
        /// Spectrum passed in.
        /// </summary>
        [return: System.Runtime.InteropServices.ComAliasName(
            "BraroTec.Microanalysis.gen.EdsSpectrum")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint[] ProcessSpectrum([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)] [System.Runtime.InteropServices.ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")] uint[] Spectrum, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantProcessSpectrumSettings settings);
        /// <summary>
        /// Explicit IQuantBase getter, bound to that interface's slot just as in QuantSyncClass.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern IQuantMetadata IQuantBase.GetQuantSettings();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IQuantBase.SetQuantSettings([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantMetadata Value);
    }

    /// <summary>
    /// Creatable factory for quantifiers. Create takes an IQuantMetadata pointer and returns an
    /// IQuantSync, so a caller builds the metadata first, calls Create, and then uses Quantify,
    /// FindPeaks, GenerateSpectrum or ProcessSpectrum on the result.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("30530BE9-7BB7-49BA-8493-9C9339D51032")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantSyncFactoryClass :
        IQuantSyncFactory,
        QuantSyncFactory
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSync Create([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantMetadata Metadata);
    }

    /// <summary>
    /// Same Create contract as QuantSyncFactoryClass, activated by a different Guid and carrying no
    /// FCanCreate flag.
    /// </summary>
    [System.Runtime.InteropServices.Guid("63A8BD25-38AF-4458-80F5-62F96CA6564B")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantSyncFactoryDummyClass :
        IQuantSyncFactory,
        QuantSyncFactoryDummy
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IQuantSync Create([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantMetadata Metadata);
    }

    /// <summary>
    /// Creatable service with three calls that return nothing. The directory list goes across as a
    /// SAFEARRAY of BSTR, so each managed string in the array is converted to a BSTR for the call.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("4A67E32A-0F72-4ADF-B7AF-8AF0C166B4D9")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RenderingServiceClass : IRenderingService, RenderingService
    {
        // Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRendererDirectories([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_BSTR)] string[] Directories);
        /// <summary>
        /// The name is converted to a BSTR on each call; a null managed string is passed as a null
        /// BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRendererName([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string RendererName);
        /// <summary>
        /// Takes no arguments; it is the counterpart of SetRendererName, but what the native side
        /// does on clearing is not given by the declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearRendererName();
    }

    /// <summary>
    /// Creatable factory with three creators. Each takes a path as a BSTR and returns a different
    /// saver interface type, so the caller picks the saver by method rather than by argument. The
    /// attribute order here differs from the other classes, but attribute order carries no meaning.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("9CAF0C99-F07C-4BD6-91CB-083B48FB52B6")]
    [System.Runtime.InteropServices.ComImport]
    public class SaverFactoryClass : ISaverFactory, SaverFactory
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern GrossCountEngineExdirSaver CreateGrossCountExdirSaver([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inPath);
        /// <summary>
        /// Returns QuantEngineExdirSaver through MarshalAs Interface; a null pointer from native
        /// code arrives as null.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern QuantEngineExdirSaver CreateQuantExdirSaver([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inPath);
        /// <summary>
        /// Same path argument as the other two creators; only the returned saver type differs.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern EdsExdirSaver CreateEdsExdirSaver([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inPath);
    }

    /// <summary>
    /// Wrapper for the object returned by the SegmentationFactoryClass creators. GetLayers returns
    /// a VT_UNKNOWN SAFEARRAY whose elements the marshaller exposes as ILayer wrappers in a new
    /// managed array.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("EF491D25-3B78-45C9-9CF4-4D379797965F")]
    [System.Runtime.InteropServices.ComImport]
    public class SegmentationClass : ISegmentation, Segmentation
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ILayer[] GetLayers();
    }

    /// <summary>
    /// Mirrors SegmentationClass under its own Guid and coclass interface; both implement
    /// ISegmentation, so GetLayers must keep the same signature in both.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("4B4C0EDD-55F7-4828-95DF-63FB26B0ABC4")]
    [System.Runtime.InteropServices.ComImport]
    public class SegmentationDummyClass : ISegmentation, SegmentationDummy
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.SafeArray,
            SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ILayer[] GetLayers();
    }

    /// <summary>
    /// Creatable factory with four ways to build an ISegmentation, each pairing a config interface
    /// with input, and every one returning an object whose layers come from GetLayers.
    /// CreateRegularSegmentation takes a MaResolution value instead of an image; it is passed by
    /// value without MarshalAs, unlike the interface arguments.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("F9F4D251-B69F-4348-BB09-9242B338291A")]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SegmentationFactoryClass :
        ISegmentationFactory,
        SegmentationFactory
    {
        // Methods
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ISegmentation CreateRegularSegmentation([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRegularSegmentationConfig Config, [System.Runtime.InteropServices.In] MaResolution res);
        /// <summary>
        /// Takes an ISlicoSegmentationConfig and an IMaImage, both as In interface pointers, so the
        /// image wrapper is passed by reference to the same native object rather than copied.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ISegmentation CreateSlicoSegmentation([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISlicoSegmentationConfig Config, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage inImg);
        /// <summary>
        /// Same inputs as CreateHfsSegmentationCancellable except for the token; the config type is
        /// IHfsSegmentationConfig in both.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ISegmentation CreateHfsSegmentation([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHfsSegmentationConfig Config, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage inImg);
        /// <summary>
        /// Adds an ICancellationToken interface as a third In argument and otherwise matches
        /// CreateHfsSegmentation, so switching between the two only requires supplying or dropping
        /// the token.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ISegmentation CreateHfsSegmentationCancellable([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHfsSegmentationConfig Config, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMaImage inImg, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ICancellationToken token);
    }
}
