/*
 * Declares managed wrapper classes for COM objects. Each class is bound by its Guid to a
 * registered COM class, and every method is an extern InternalCall whose body the runtime supplies
 * by forwarding the call to that COM object through the interfaces the class implements. By
 * signature, the types connect as follows: the engine takes EDS data and configuration, a
 * descriptor builder turns an IQuantEngine into an IQuantEngineDescriptor, and the exdir saver and
 * loader write and read such descriptors. Arrays cross the boundary as SAFEARRAYs of a declared
 * element type, strings as BSTRs and objects as interface pointers, and a failing HRESULT from any
 * call is thrown as a managed exception.
 */
namespace BraroTec.Microanalysis.gen
{
    /// <summary>
    /// ComImport ties this class to the COM class with this Guid, so creating it with new asks COM
    /// for that object. ClassInterfaceType.None stops the runtime from generating a class
    /// interface, so callers reach the methods only through IQuantEngineDataCubeSnapshot and the
    /// other listed interface. Each member must keep the same signature as the interface member it
    /// implements.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("2E084A9A-F039-4412-8917-877F5D04AA5A"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantEngineDataCubeSnapshotDummyClass : BraroTec.Microanalysis.gen.IQuantEngineDataCubeSnapshot, BraroTec.Microanalysis.gen.QuantEngineDataCubeSnapshotDummy
    {
        /// <summary>
        /// Returns one 64-bit unsigned value per array element, marshaled from a SAFEARRAY of
        /// VT_UI8. The layer index is a byte, so only layers 0 to 255 can be addressed through this
        /// call or any of its layer-level siblings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI8)]
        public virtual extern ulong[] GetLayerSpectrumCount([System.Runtime.InteropServices.In] byte layerIndex);

        /// <summary>
        /// This is the per-segment form of the count query: it returns a single ulong for one
        /// (layer, segment) pair rather than an array. The segment index is a 32-bit unsigned
        /// value, so it cannot be negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ulong GetSegmentSpectrumCount([System.Runtime.InteropServices.In] byte layerIndex, [System.Runtime.InteropServices.In] uint segmentIndex);

        /// <summary>
        /// Along with the uint array, the out parameter spectrumSize carries a second value back
        /// from the COM side. Callers get both at once and must read spectrumSize after the call
        /// returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UINT)]
        public virtual extern uint[] GetLayerSpectrumData([System.Runtime.InteropServices.In] byte layerIndex, out ulong spectrumSize);

        /// <summary>
        /// This is the segment-level counterpart of GetLayerSpectrumData, but it has no out size
        /// parameter. The only size information the caller gets is the length of the returned uint
        /// array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UINT)]
        public virtual extern uint[] GetSegmentSpectrumData([System.Runtime.InteropServices.In] byte layerIndex, [System.Runtime.InteropServices.In] uint segmentIndex);

        /// <summary>
        /// Takes no layer or segment argument, so the byte array it returns applies to the whole
        /// snapshot rather than to one layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI1)]
        public virtual extern byte[] GetElements();

        /// <summary>
        /// Returns a single byte, so the value it reports is limited to the range 0 to 255.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern byte GetNumElementsPadded();

        /// <summary>
        /// Net counts come back as signed 32-bit integers (VT_INT), unlike the unsigned spectrum
        /// data. Negative values can therefore reach the caller, and code that consumes them should
        /// not assume they are non-negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_INT)]
        public virtual extern int[] GetLayerNetCounts([System.Runtime.InteropServices.In] byte layerIndex);

        /// <summary>
        /// Works like GetLayerNetCounts but narrows the result to one segment of the given layer.
        /// The array uses the same VT_INT element type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_INT)]
        public virtual extern int[] GetSegmentNetCounts([System.Runtime.InteropServices.In] byte layerIndex, [System.Runtime.InteropServices.In] uint segmentIndex);

        /// <summary>
        /// The shareType argument is marshaled as the underlying value of the ElementShareType
        /// enum. It selects which kind of share the float (VT_R4) array holds for the layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_R4)]
        public virtual extern float[] GetLayerElementShares([System.Runtime.InteropServices.In] byte layerIndex, [System.Runtime.InteropServices.In] BraroTec.Microanalysis.gen.ElementShareType shareType);

        /// <summary>
        /// Takes the same shareType selector as the layer-level call, plus the segment index. It
        /// returns 32-bit floats for that single segment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_R4)]
        public virtual extern float[] GetSegmentElementShares([System.Runtime.InteropServices.In] byte layerIndex, [System.Runtime.InteropServices.In] uint segmentIndex, [System.Runtime.InteropServices.In] BraroTec.Microanalysis.gen.ElementShareType shareType);

        /// <summary>
        /// The ActivationType argument selects which activation data is returned as a float array
        /// for the whole layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_R4)]
        public virtual extern float[] GetLayerActivationData([System.Runtime.InteropServices.In] byte layerIndex, [System.Runtime.InteropServices.In] BraroTec.Microanalysis.gen.ActivationType activation);

        /// <summary>
        /// Segment-level counterpart of GetLayerActivationData. It takes the same layer index and
        /// ActivationType arguments plus the segment index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_R4)]
        public virtual extern float[] GetSegmentActivationData([System.Runtime.InteropServices.In] byte layerIndex, [System.Runtime.InteropServices.In] uint segmentIndex, [System.Runtime.InteropServices.In] BraroTec.Microanalysis.gen.ActivationType activation);

        /// <summary>
        /// Takes an ActivationType, not a separate shadow selector, and returns floats (VT_R4) even
        /// though the name suggests a yes/no value. Callers receive numeric values, not a bool
        /// array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_R4)]
        public virtual extern float[] GetLayerIsShadowData([System.Runtime.InteropServices.In] byte layerIndex, [System.Runtime.InteropServices.In] BraroTec.Microanalysis.gen.ActivationType activation);

        /// <summary>
        /// Segment-level counterpart of GetLayerIsShadowData, with the same ActivationType
        /// parameter and float element type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_R4)]
        public virtual extern float[] GetSegmentIsShadowData([System.Runtime.InteropServices.In] byte layerIndex, [System.Runtime.InteropServices.In] uint segmentIndex, [System.Runtime.InteropServices.In] BraroTec.Microanalysis.gen.ActivationType activation);
    }

    /// <summary>
    /// The TypeLibType FCanCreate flag marks this COM class as creatable in its type library. Like
    /// the other classes here, it is reached only through its implemented interfaces because no
    /// class interface is generated.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.Guid("511550DA-5E62-4C2A-B19E-9BAFFCBE8194"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantEngineDescriptorBuilderClass : BraroTec.Microanalysis.gen.IQuantEngineDescriptorBuilder, BraroTec.Microanalysis.gen.QuantEngineDescriptorBuilder
    {
        /// <summary>
        /// The engine is passed into COM as an interface pointer, and a new IQuantEngineDescriptor
        /// interface pointer comes back. This is how an engine instance becomes a descriptor that
        /// QuantEngineExdirSaverClass.SaveDescriptor can accept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BraroTec.Microanalysis.gen.IQuantEngineDescriptor Build([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.IQuantEngine engine);
    }

    /// <summary>
    /// Implements the same IQuantEngineDescriptorBuilder interface as
    /// QuantEngineDescriptorBuilderClass but is bound to a different Guid. Either class can be used
    /// wherever that interface is expected, and the choice decides which COM class handles Build.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.Guid("5430C474-558D-4B96-8DBF-CCC8C0ABC6FF"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantEngineDescriptorBuilderDummyClass : BraroTec.Microanalysis.gen.IQuantEngineDescriptorBuilder, BraroTec.Microanalysis.gen.QuantEngineDescriptorBuilderDummy
    {
        /// <summary>
        /// Has the same signature as QuantEngineDescriptorBuilderClass.Build, so the two are
        /// interchangeable through IQuantEngineDescriptorBuilder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BraroTec.Microanalysis.gen.IQuantEngineDescriptor Build([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.IQuantEngine engine);
    }

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("87A4905D-3B0A-45C1-8323-0A0685F70190"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class QuantEngineDummyClass : BraroTec.Microanalysis.gen.IQuantEngine, BraroTec.Microanalysis.gen.QuantEngineDummy
    {
        /// <summary>
        /// The acquisition state is passed by value as an [In] argument, and the samples cross as a
        /// SAFEARRAY of unsigned 16-bit values (VT_UI2). Each sample can therefore hold only 0 to
        /// 65535.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ProcessEdsData([System.Runtime.InteropServices.In] BraroTec.Microanalysis.gen.AcquisitionState State, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] EdsData);

        /// <summary>
        /// Returns void and has no out parameter. Whatever the COM side reports about the flush can
        /// reach the caller only through the MaPromise object passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FlushEdsData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.MaPromise promise);

        /// <summary>
        /// The directory path is marshaled as a BSTR. The method returns nothing to the caller, so
        /// any result is seen only in the target directory itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DumpInternalState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TargetDir);

        /// <summary>
        /// Takes no arguments and returns nothing, so it acts only on state held inside the COM
        /// engine object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Render();

        /// <summary>
        /// Returns an IEdsColoringEngineImages interface pointer. The name suggests a single
        /// composite image, but the return type is the same one that AcquireImages uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BraroTec.Microanalysis.gen.IEdsColoringEngineImages AcquireCompositeImage();

        /// <summary>
        /// Returns the same interface type as AcquireCompositeImage. Which images the object
        /// contains is decided on the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BraroTec.Microanalysis.gen.IEdsColoringEngineImages AcquireImages();

        /// <summary>
        /// Sends one rectangle of data as two separate [In] SAFEARRAYs: per-point counts as
        /// unsigned 32-bit values and energies as unsigned 16-bit values. The call returns void, so
        /// completion or failure is observable only through the MaPromise argument or a thrown
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ProcessEdsRectangleData([System.Runtime.InteropServices.In] BraroTec.Microanalysis.gen.MaRectangle Area, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UINT)] uint[] CountsPerPoint, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] Energies, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.MaPromise promise);

        /// <summary>
        /// Returns the current coloring configuration as an interface pointer. It can be paired
        /// with SetColoringConfig to read, change and write back the settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BraroTec.Microanalysis.gen.IQuantColoringConfig GetColoringConfig();

        /// <summary>
        /// Unlike SetRendererConfig, this setter also takes an MaPromise. Applying the
        /// configuration is reported through that object rather than through a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetColoringConfig([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.IQuantColoringConfig Configuration, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.MaPromise promise);

        /// <summary>
        /// Getter paired with SetColoringAnalysisConfig, which likewise returns its result as an
        /// interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BraroTec.Microanalysis.gen.IQuantColoringAnalysisConfig GetColoringAnalysisConfig();

        /// <summary>
        /// Takes an MaPromise like SetColoringConfig, so the caller must supply one even if it does
        /// not wait on the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetColoringAnalysisConfig([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.IQuantColoringAnalysisConfig Configuration, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.MaPromise promise);

        /// <summary>
        /// Getter paired with SetRendererConfig. It returns the renderer settings as an
        /// IQuantRendererConfig interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BraroTec.Microanalysis.gen.IQuantRendererConfig GetRendererConfig();

        /// <summary>
        /// The only configuration setter here without an MaPromise parameter. Its effect is not
        /// signalled through any object the caller passes in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRendererConfig([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.IQuantRendererConfig Configuration);

        /// <summary>
        /// Sets the share type on the engine itself, while the snapshot methods take an
        /// ElementShareType as an argument on each call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetElementShareType([System.Runtime.InteropServices.In] BraroTec.Microanalysis.gen.ElementShareType Value);

        /// <summary>
        /// X and Y are unsigned 16-bit values, so positions run from 0 to 65535 on each axis. The
        /// result is a SAFEARRAY of VT_RECORD, which the interop layer can marshal only if
        /// CompositionItem is a struct with a matching record description in the COM type library.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_RECORD)]
        public virtual extern BraroTec.Microanalysis.gen.CompositionItem[] GetCompositionAt([System.Runtime.InteropServices.In] ushort X, [System.Runtime.InteropServices.In] ushort Y);
    }

    /// <summary>
    /// Implements IQuantEngineLoader for its own Guid. It has no FCanCreate type-library flag,
    /// unlike the descriptor builder classes.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("D8331245-49E7-47B1-932F-A544E124EF9C"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantEngineExdirLoaderClass : BraroTec.Microanalysis.gen.IQuantEngineLoader, BraroTec.Microanalysis.gen.QuantEngineExdirLoader
    {
        /// <summary>
        /// Takes no path or source argument, so where the descriptor is read from must already be
        /// known to the COM loader object before this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern BraroTec.Microanalysis.gen.IQuantEngineDescriptor LoadDescriptor();
    }

    /// <summary>
    /// Saver counterpart of QuantEngineExdirLoaderClass, bound to its own COM Guid and reached
    /// through IQuantEngineSaver.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("9A513E90-D666-4240-A801-021BD75B6B26"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class QuantEngineExdirSaverClass : BraroTec.Microanalysis.gen.IQuantEngineSaver, BraroTec.Microanalysis.gen.QuantEngineExdirSaver
    {
        /// <summary>
        /// Accepts the IQuantEngineDescriptor produced by a descriptor builder's Build. It takes no
        /// destination argument and returns nothing, so errors arrive only as exceptions from
        /// failing HRESULTs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SaveDescriptor([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] BraroTec.Microanalysis.gen.IQuantEngineDescriptor descriptor);
    }

}
