namespace BraroTec.Microanalysis.gen;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The IQuantEngine is a referential object that can be supplied a stream of EDS
/// spectrum. The object collects state for use in the analysis and provides an orderly
/// pipelining of lines of data and results, as well as controlled flushing and updates of the operation.
/// The coloring engine is semi-asynchronous in its method of operation. The object
/// will not return from most calls until all previous items in the queue have completed, due
/// to the complex nature of this object.
/// </summary>
[ComImport, Guid("D2F9CB75-95AD-401F-90B7-66CE0D06ABB1"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IQuantEngine : IEdsColoringEngine
{
	/// <summary>
	/// This method is called to process an EDS data array. The copy in case of an online
	/// engine results of a copy of the data into the IQuantEngine’s data queue. The
	/// calling thread is free to manage the data array (the original caller) once this method
	/// returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void ProcessEdsData([In] AcquisitionState State, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2)] ushort[] EdsData);
	/// <summary>
	/// This method is called to flush the current data in the data queue. It will affect
	/// pending calls to return their respective completion of ProcessEdsData. In addition
	/// the results of this call will also provide promise based information about the
	/// completion of any operation submitted previously to ProcessEdsData. When a
	/// caller is teardown a stream of data that it has sent previously, each promise of
	/// the individual calls may be used to wait for completion of the previous call. When
	/// the last call completes (as per the promise(s)) all actions relating to the
	/// objects have been completed. For example, online storage relative to the engine
	/// state would be complete.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void FlushEdsData([In, MarshalAs(UnmanagedType.Interface)] MaPromise promise);
	/// <summary>
	/// This method is called to dump information to file about the internal state of the
	/// IQuantEngine to the specified directory (path). Having a specific directory for the
	/// dump may aid diagnostics of the state by the operator or technician.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void DumpInternalState([MarshalAs(UnmanagedType.BStr)] string TargetDir);
	/// <summary>
	/// Not Implemented since Quant and Coloring do not use rendering.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Render();
    /// <summary>
    /// Not Implemented since Quant and Coloring do not produce EDS maps.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IEdsColoringEngineImages AcquireCompositeImage();
    /// <summary>
    /// This method is called to return the final images created by the coloring engine.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IEdsColoringEngineImages AcquireImages();
	/// <summary>
	/// This method is called to process an EDS data array. The copy of the results of a
	/// copy of the data into the IQuantEngine’s data queue. The calling thread is free to
	/// manage the data array (the original caller) once this method returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void ProcessEdsRectangleData([In] MaRectangle Area, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UINT)] uint[] CountsPerPoint, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2)] ushort[] Energies, [In, MarshalAs(UnmanagedType.Interface)] MaPromise promise);
	/// <summary>
	/// This method is called to return the current coloring configuration, which was set
	/// earlier by the Create or SetColoringConfig method. The returned
	/// IQuantColoringConfig object can be modified by the caller and the new values
	/// returned to this object using the SetColoringConfig method.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IQuantColoringConfig GetColoringConfig();
	/// <summary>
	/// This method is called to update current coloring configuration, which was set
	/// earlier by the Create or SetColoringConfig method. The
	/// IQuantColoringConfig object can be the unmodified object from the Get
	/// method or a new configuration object. The promise is used to communicate the time
	/// when the queue of work being mutated by the SetColoring gets interlocked. The caller
	/// should allow this operation to complete.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void SetColoringConfig([In, MarshalAs(UnmanagedType.Interface)] IQuantColoringConfig Configuration, [In, MarshalAs(UnmanagedType.Interface)] MaPromise promise);
	/// <summary>
	/// This method is called to return the current coloring analysis configuration, which
	/// was set earlier by the Create or SetColoringAnalysisConfig method. The returned
	/// IQuantColoringAnalysisConfig object can be modified by the caller and the new
	/// values returned to this object using the SetColoringAnalysisConfig method.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IQuantColoringAnalysisConfig GetColoringAnalysisConfig();
	/// <summary>
	/// This method is called to update current coloring analysis configuration, which was
	/// set earlier by the Create or SetColoringAnalysisConfig method. The
	/// IQuantColoringAnalysisConfig object can be the unmodified object from the Get
	/// method or a new configuration object. The promise is used to communicate the time
	/// when the queue of work being mutated by the SetColoring gets interlocked. The caller
	/// should allow this operation to complete.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void SetColoringAnalysisConfig([In, MarshalAs(UnmanagedType.Interface)] IQuantColoringAnalysisConfig Configuration, [In, MarshalAs(UnmanagedType.Interface)] MaPromise promise);
	/// <summary>
	/// Not implemented because Quant does not support output images.
	/// This method is called to return the current rendering configuration, which was set
	/// earlier by the Create or SetRendererConfig method. The returned
	/// IQuantRendererConfig object can be modified by the caller and the new values
	/// returned to this object using the SetRendererConfig method.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IQuantRendererConfig GetRendererConfig();
	/// <summary>
	/// Not implemented because Quant does not support output images.
	/// This method is called to update current rendering configuration, which was set
	/// earlier by the Create or SetRendererConfig method. The
	/// IQuantRendererConfig object can be the unmodified object from the Get method or
	/// a new configuration object.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void SetRendererConfig([In, MarshalAs(UnmanagedType.Interface)] IQuantRendererConfig Configuration);

	/// <param name="Value">Selects the distribution strategy for the quantification of composite pixels.</param>
	[MethodImpl(MethodImplOptions.InternalCall)]
    void SetElementShareType([In] ElementShareType Value);

    /// <param name="X">0-based column</param>
    /// <param name="Y">0-based row</param>
    /// <returns>Returns the weight fraction composite profile for the specified point.</returns>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)]
    CompositionItem[] GetCompositionAt([In] ushort X, [In] ushort Y);

        ISegmentationConfig SegmentationConfig { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    }
