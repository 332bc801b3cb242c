/*
 * Declares COM interop bindings for a native EDS library: two imported coclasses whose extern
 * methods the runtime forwards to a COM object, and IUnknown-based interfaces for coloring
 * engines, cancellation, descriptor builders, loaders, spectrum readers, stream writers and EMSA
 * file factories. Arrays cross the boundary as SAFEARRAYs and strings as BSTRs. Object results
 * come back as interface pointers wrapped in runtime callable wrappers. The parameters factory
 * creates the same coloring and renderer config types that IGrossCountEngine's Get and Set config
 * methods return and accept. Because no member uses PreserveSig, a failing HRESULT from the native
 * side is thrown as a .NET exception, and each declared return value is the native out parameter.
 */
namespace BraroTec.Microanalysis.gen
{
	using global::System;
	using global::System.Runtime.CompilerServices;
	using global::System.Runtime.InteropServices;

	/// <summary>
	/// Imported coclass bound to its CLSID through the Guid attribute. ClassInterfaceType.None
	/// exposes no automatic class interface, so callers reach the methods through
	/// IGrossCountEngineParametersFactory. Unlike GrossCountEngineParametersFactoryClass, it
	/// carries no TypeLibType FCanCreate flag.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("0945F362-534E-4327-B780-F66458F5723C"), global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.ComImport]
	public class GrossCountEngineParametersFactoryDummyClass : IGrossCountEngineParametersFactory, GrossCountEngineParametersFactoryDummy
	{
		/// <summary>
		/// InternalCall on an extern member of a ComImport class makes the runtime dispatch the
		/// call to the matching slot of the implemented COM interface. Resolution and Binning
		/// travel by value, and Binning is limited to 0 through 255 by its byte type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IGrossCountEngineBoundParameters CreateEngineParameters([In] MaResolution Resolution, [In] byte Binning);
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IGrossCountColoringConfig CreateColoringConfig();
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IGrossCountRendererConfig CreateRendererConfig();
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IGrossCountEngineConfig CreateEngineConfig();
	}

	/// <summary>
	/// Calls go through the vtable after IUnknown's three slots, so Cancel and IsCancelled must
	/// keep this order to reach the right native methods.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("1436B5E6-3C71-47BB-B412-FA4CC5073295"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface ICancellationToken
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Cancel();
		/// <summary>
		/// Without a MarshalAs attribute, the bool result is marshaled as a 4-byte Win32 BOOL, so
		/// the native side must write a value of that width.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsCancelled();
	}

	/// <summary>
	/// The runtime does not lay out inherited members in a derived COM interface's vtable. For that
	/// reason the seven IEdsColoringEngine members are declared again here, first and in the base's
	/// exact order, followed by the four config members. Reordering, dropping or inserting any of
	/// them shifts every later slot and makes calls land on the wrong native method.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("514613EA-C85D-47EF-BB11-943F0B94A988"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface IGrossCountEngine : IEdsColoringEngine
	{
		/// <summary>
		/// EdsData is marshaled in only, as a SAFEARRAY of VT_UI2 elements, and AcquisitionState is
		/// passed by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ProcessEdsData([In] AcquisitionState State, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] EdsData);
		/// <summary>
		/// FlushEdsData, ProcessEdsRectangleData and SetColoringConfig each take an MaPromise
		/// interface pointer, whereas ProcessEdsData and SetRendererConfig take none.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FlushEdsData([In, MarshalAs(UnmanagedType.Interface)] MaPromise promise);
		/// <summary>
		/// TargetDir has no direction attribute, but strings default to in-only marshaling, so it
		/// travels as a BSTR into the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DumpInternalState([MarshalAs(UnmanagedType.BStr)] string TargetDir);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Render();
		/// <summary>
		/// AcquireCompositeImage and AcquireImages both return IEdsColoringEngineImages; they are
		/// separate slots that must stay in this order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IEdsColoringEngineImages AcquireCompositeImage();
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IEdsColoringEngineImages AcquireImages();
		/// <summary>
		/// The runtime builds CountsPerPoint as a SAFEARRAY of VT_UINT and Energies as a SAFEARRAY
		/// of VT_UI2, so the two arrays carry different element types across the boundary.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ProcessEdsRectangleData([In] MaRectangle Area, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UINT)] uint[] CountsPerPoint, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] Energies, [In, MarshalAs(UnmanagedType.Interface)] MaPromise promise);
		/// <summary>
		/// The returned config has the same interface type that the parameters factory's
		/// CreateColoringConfig produces, so either object can be passed back to SetColoringConfig.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IGrossCountColoringConfig GetColoringConfig();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetColoringConfig([In, MarshalAs(UnmanagedType.Interface)] IGrossCountColoringConfig Configuration, [In, MarshalAs(UnmanagedType.Interface)] MaPromise promise);
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IGrossCountRendererConfig GetRendererConfig();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetRendererConfig([In, MarshalAs(UnmanagedType.Interface)] IGrossCountRendererConfig Configuration);
	}

	/// <summary>
	/// Base coloring-engine contract whose seven slots IGrossCountEngine repeats at the start of
	/// its own vtable. Any change here must be mirrored there in the same order.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("323BA1AF-BA2E-40CB-8D34-C263A80C9497"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface IEdsColoringEngine
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ProcessEdsData([In] AcquisitionState State, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] EdsData);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FlushEdsData([In, MarshalAs(UnmanagedType.Interface)] MaPromise promise);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DumpInternalState([MarshalAs(UnmanagedType.BStr)] string TargetDir);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Render();
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IEdsColoringEngineImages AcquireCompositeImage();
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IEdsColoringEngineImages AcquireImages();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ProcessEdsRectangleData([In] MaRectangle Area, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UINT)] uint[] CountsPerPoint, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] Energies, [In, MarshalAs(UnmanagedType.Interface)] MaPromise promise);
	}

	/// <summary>
	/// Turns an IQuantMetadata interface pointer into an IEdsDescriptor through a single vtable
	/// slot.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("C63A98CC-A5C6-458F-8190-8864FE41EE66"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface IEdsDescriptorBuilder
	{
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IEdsDescriptor Build([In, MarshalAs(UnmanagedType.Interface)] IQuantMetadata inMetadata);
	}

	/// <summary>
	/// The new modifier hides the inherited LoadDescriptor so that it occupies this interface's own
	/// first vtable slot, matching the base layout that the runtime would otherwise leave out.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("23AEC5CF-C7BB-495E-ABFE-65B6D2DBE238"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface IEdsExdirLoader : IEdsLoader
	{
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		new IEdsDescriptor LoadDescriptor();
	}

	/// <summary>
	/// Single-slot loader that returns an IEdsDescriptor as an interface pointer.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("A873972A-3F8D-4BC4-B9FE-D714E8377934"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface IEdsLoader
	{
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IEdsDescriptor LoadDescriptor();
	}

	/// <summary>
	/// The three Calculate methods return a SAFEARRAY of VT_UI4 that the runtime converts to a uint
	/// array. ComAliasName only records the EdsSpectrum alias in metadata, and
	/// CalculateLineSpectrum carries no such alias.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("AA11A336-2544-438F-AB82-5D7E1962919B"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface IEdsSpectrumReader
	{
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UI4), ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
		uint[] CalculateRectangleSpectrum([In] MaRectangleR inArea, [In] double inCapRatio);
		/// <summary>
		/// Besides the line itself, the native call receives a width, a segment count and a cap
		/// ratio. The segment count is unsigned, so negative values cannot be expressed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UI4)]
		uint[] CalculateLineSpectrum([In] MaLineR inLine, [In] double Width, [In] uint segments, [In] double capRatio);
		/// <summary>
		/// The polygon crosses as a SAFEARRAY of VT_RECORD, which requires record type information
		/// for MaPointR to be available to the marshaler when the call is made.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UI4), ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
		uint[] CalculatePolygonSpectrum([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_RECORD), ComAliasName("BraroTec.Microanalysis.gen.MaPolygonR")] MaPointR[] inArea, [In] double inCapRatio);
		/// <summary>
		/// Inside an interface, Finalize is an ordinary COM method in this slot, not the .NET
		/// finalizer, so only explicit calls reach it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Finalize();
	
        /// <summary>
        /// The Info getter takes the slot after Finalize, and the getter itself is what the runtime
        /// dispatches through the vtable.
        /// </summary>
        IEdsSpectrumInfo Info { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }

	/// <summary>
	/// The result is typed as EdsSpectrumReader and marshaled as an interface pointer. The bin
	/// count and bin size are ushort, which caps each at 65535.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("768EF496-AAB3-4297-E88E-3009BC6FE88C"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface IEdsSpectrumReaderFactory
	{
		/// <summary>
		/// The file path travels as a BSTR, while the bin count and bin size travel by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		EdsSpectrumReader CreateSpectrumReader([In, MarshalAs(UnmanagedType.BStr)] string inFilePath, [In] ushort inNumberOfBins, [In] ushort inBinSize);
	}

	/// <summary>
	/// Push, Finalize and Discard occupy three consecutive slots. Push hands over its data as an
	/// in-only SAFEARRAY of VT_UI2.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("C565C782-255C-434F-BB82-5D7E196291A1"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface IEdsStreamWriter
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Push([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] inData);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Finalize();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Discard();
	}

	/// <summary>
	/// Offers three ways to obtain an IEmsaFile: an empty instance, one read from a file path, or
	/// one parsed from EMSA text passed in memory as a BSTR.
	/// </summary>
	[global::System.Runtime.InteropServices.Guid("061F5FC2-9467-43B8-AF09-E41A8E08D8D8"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface IEmsaFileFactory
	{
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IEmsaFile CreateEmpty();
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IEmsaFile CreateFromFile([In, MarshalAs(UnmanagedType.BStr)] string inPathToEmsaFile);
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IEmsaFile CreateFromMemory([In, MarshalAs(UnmanagedType.BStr)] string inEmsaData);
	}

	/// <summary>
	/// Creating this class with new makes the runtime activate the COM object registered under this
	/// CLSID; if no class is registered, activation throws a COMException. The FCanCreate type
	/// library flag marks the coclass as creatable.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), global::System.Runtime.InteropServices.Guid("01DEB25B-4FB0-4D76-9F02-89B9A6A56AA1"), global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None), global::System.Runtime.InteropServices.ComImport]
	public class GrossCountEngineParametersFactoryClass : IGrossCountEngineParametersFactory, GrossCountEngineParametersFactory
	{
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IGrossCountEngineBoundParameters CreateEngineParameters([In] MaResolution Resolution, [In] byte Binning);
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IGrossCountColoringConfig CreateColoringConfig();
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IGrossCountRendererConfig CreateRendererConfig();
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IGrossCountEngineConfig CreateEngineConfig();
	}

	/// <summary>
	/// Builds an IGrossCountEngineDescriptor from an IGrossCountEngine interface pointer through a
	/// single vtable slot.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation), global::System.Runtime.InteropServices.Guid("3D57C2B6-8CBF-4EFB-9241-63EF01C0894D"), global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), global::System.Runtime.InteropServices.ComImport]
	public interface IGrossCountEngineDescriptorBuilder
	{
		[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		IGrossCountEngineDescriptor Build([In, MarshalAs(UnmanagedType.Interface)] IGrossCountEngine engine);
	}
}
