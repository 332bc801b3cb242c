/*
 * Declares a COM interface for alignment state: calls to save or load it by file name or save it
 * to the registry, double-valued settings, correction objects returned as bare IUnknown pointers,
 * 2D conversion matrices passed as interface pointers, a condenser value looked up by three modes,
 * and calls taking double arrays. Calls bind by vtable slot in declaration order, so adding,
 * removing or reordering any member or accessor shifts every later slot.
 */
namespace IomOpticsAlignmentsRCW
{
    using Rendario.Common.gen;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0A551321-AD08-4AA1-9A4D-956A1753BA64")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOpticsAlignments3
    {
		/// <summary>
		/// A failing HRESULT from this or any member here surfaces as an exception, since
		/// PreserveSig is not set; the name crosses as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToRegistry();
		
		/// <summary>
		/// The DispId does not pick the member for calls made through this IUnknown-bound
		/// interface; the vtable slot does.
		/// </summary>
		[DispId(0x6001_0003)]
        double IntensityList { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
		[DispId(0x6001_0005)]
        double IntensityPreset { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
        /// <summary>
        /// Callers must cast the returned object to a COM interface the native object implements; a
        /// cast it refuses throws InvalidCastException.
        /// </summary>
        [DispId(0x6001_0007)]
        object DistortionCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        /// <summary>
        /// The setter hands over a reference to the matrix object as an interface pointer.
        /// </summary>
        [DispId(0x6001_0008)]
        TransformationMatrix2D ImageShiftToBeamShiftConversionMatrix { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x6001_000A)]
        object StemBeamHardwareCorrection { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

		[DispId(0x6001_000B)]
        double CondenserCalibration { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
        /// <summary>
        /// Read-only and parameterized: C# indexes the interface with the three mode enums, while
        /// other .NET languages see it as CondenserCalibrationForMode.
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
		/// pValues is copied into a SAFEARRAY of VT_R8 for the call and, being In only, gets no
		/// changes back from the native side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SetIntensityList([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)] double[] pValues);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SetMonoIntensityList([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)] double[] pValues);
		
    }
}
