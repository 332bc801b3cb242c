/*
 * Declares a second COM interface, under its own GUID, whose members repeat IOpticsAlignments3 in
 * the same order and add one getter at the end; a cast from a native object to it succeeds only if
 * that object answers QueryInterface for this GUID. The shared layout keeps each repeated member
 * at the same vtable slot it has in IOpticsAlignments3, and dispatch follows declaration order, so
 * any edit must still match the native layout.
 */
namespace IomOpticsAlignmentsRCW
{
    using Rendario.Common.gen;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("5C5FD48B-FE27-4DE2-ABA8-1C9398B9C2F0")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOpticsAlignments4
    {
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToRegistry();
		
		[DispId(0x6001_0003)]
        double IntensityList { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
		[DispId(0x6001_0005)]
        double IntensityPreset { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
        /// <summary>
        /// Gives back an untyped wrapper over IUnknown; use it only after casting to an interface
        /// the native object supports.
        /// </summary>
        [DispId(0x6001_0007)]
        object DistortionCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        /// <summary>
        /// Getter and setter take consecutive slots, both passing the matrix as an interface
        /// pointer.
        /// </summary>
        [DispId(0x6001_0008)]
        TransformationMatrix2D ImageShiftToBeamShiftConversionMatrix { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x6001_000A)]
        object StemBeamHardwareCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

		[DispId(0x6001_000B)]
        double CondenserCalibration { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
        /// <summary>
        /// Three enum arguments, each typed in the type library under its ComAliasName, select the
        /// value; there is no setter, so this indexer takes a single slot.
        /// </summary>
        [IndexerName("CondenserCalibrationForMode")]
        [DispId(0x6001_000D)]
        double this[[In, ComAliasName("IomOpticsAlignmentsRCW.enObjectiveMode")] enObjectiveMode objMode, [In, ComAliasName("IomOpticsAlignmentsRCW.enProbeMode")] enProbeMode probMode, [In, ComAliasName("IomOpticsAlignmentsRCW.enIlluminationMode_e")] enIlluminationMode_e illumMode] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
		[DispId(0x6001_000E)]
        double GunCrossover { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
		[DispId(0x6001_0010)]
        double FocusCorrection { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
		[DispId(0x6001_0012)]
        double SpotsizeDependentStemIntensityPreset { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
        [DispId(0x6001_0014)]
        TransformationMatrix2D AstigmatismCorrectionConversionMatrix { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x6001_0016)]
        TransformationMatrix2D ComaCorrectionConversionMatrix { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(0x6001_0018)]
        double FocusPreset { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
		[MethodImpl(MethodImplOptions.InternalCall)]
        void InitIntensityZoom();

		[MethodImpl(MethodImplOptions.InternalCall)]
        void ClearFocusCorrectionList();
        
		/// <summary>
		/// The managed array is converted to a SAFEARRAY of doubles for the call; nothing is copied
		/// back because the parameter is In only.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SetIntensityList([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)] double[] pValues);
		
		/// <summary>
		/// Marshals pValues the same way as SetIntensityList and sits in the slot directly after
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SetMonoIntensityList([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)] double[] pValues);
		
		/// <summary>
		/// Appended after SetMonoIntensityList, so every earlier slot lines up with
		/// IOpticsAlignments3; like the other object-typed getters it yields a bare IUnknown that
		/// must be cast before use.
		/// </summary>
		[DispId(0x6001_001E)]
        object GunLensCorrectionAlignments { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
