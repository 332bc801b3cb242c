namespace BraroTec.Microanalysis.gen;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Creates engine bound parameters, engine configurations and segmentation configurations.
/// </summary>
[ComImport, Guid("3AD2552F-31ED-4CCA-BC92-0B25A340FBF0"), 
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown), 
 TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface IPhaseEngineParametersFactory
{
	/// <summary>
	/// Creates a phase engine specialized bound specifically to the specified
	/// resolution, allowing the analyst to perform spectral phase and component analysis.
	/// This object is created from the current microscope’s settings and range
	/// characteristics. Returns an IPhaseEngineBoundParameters object that is bound to
	/// the given resolution.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IPhaseEngineBoundParameters CreateEngineParameters([In] MaResolution Resolution);
    /// <summary>
    /// Creates a phase engine configuration based on the property value of the
    /// IPhaseEngineConfig returned by this method, allowing the analyst to perform
    /// spectral phase and component analysis. This object is created from source
    /// acquisition with an offline (previously stored) EDS engine state.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IPhaseEngineConfig CreateEngineConfigOffline();
    /// <summary>
    /// Creates a phase engine configuration based on the property value of the
    /// IPhaseEngineConfig returned by this method, allowing the analyst to perform
    /// spectral phase and component analysis. This object is created from source
    /// acquisition with an online (current) EDS engine state.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IPhaseEngineConfig CreateEngineConfigOnline();
    /// <summary>
    /// Creates a phase segmentation configurations (several segmentation configurations may be created)
    /// based on the source acquisition with an offline (previously stored)
    /// EDS engine state.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]
	ISegmentationConfig[] CreateSegmentationsConfigsOffline([In] SegmentationType Value);
    /// <summary>
    /// Creates a phase segmentation configurations (several segmentation configurations may be created)
    /// based on the source acquisition with an online (current)
    /// EDS engine state.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]
	ISegmentationConfig[] CreateSegmentationsConfigsOnline([In] SegmentationType Value);
    /// <summary>
    /// This call is obsolete. Use CreateEngineConfigOffline instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IPhaseEngineConfig CreateEngineConfig();
    /// <summary>
    /// This call is obsolete. Use CreateSegmentationsConfigsOffline instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)]
	ISegmentationConfig[] CreateSegmentationsConfigs([In] SegmentationType Value);
	/// <summary>
	/// Creates the configuration object needed for regular analysis.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
    IPhaseEngineConfig CreateEngineRegularConfig();
	/// <summary>
	/// Creates the configuration object needed for SLICO segmentation.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
    IPhaseEngineConfig CreateEngineSlicoConfig();
}

/// <summary>
/// Images of one phase analysis: component and phase images, each returned with its metadata. The
/// Guid and the declaration order of the methods below must match the native interface, because
/// calls go through vtable slots by position, not by name. Reordering, inserting or removing a
/// method makes every later call reach the wrong native entry.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("9BD21392-E274-11ED-B5EA-0242AC120002"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IPhaseEngineImages : IEdsColoringEngineImages
{
	/// <summary>
	/// Returns the component image at ImageIndex and passes its metadata out through Metadata, so
	/// the image and its description arrive from one native call. The index is unsigned, so a
	/// negative value cannot be passed.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IMaImage GetComponentImage([In] uint ImageIndex, [MarshalAs(UnmanagedType.Interface)] out IComponentImageMetadata Metadata);
	/// <summary>
	/// Returns the phase image at ImageIndex, with its metadata passed out the same way as for
	/// component images. This method must stay after GetComponentImage to keep its vtable slot.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IMaImage GetPhaseImage([In] uint ImageIndex, [MarshalAs(UnmanagedType.Interface)] out IPhaseImageMetadata Metadata);
}
