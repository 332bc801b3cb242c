/*
 * Declares a COM interface with the same file, registry and intensity-list calls but no
 * properties, plus calls that read the content as one string, list its section names, and set
 * content with a section list through a start call and a separate wait call. Slots follow
 * declaration order.
 */
namespace IomOpticsAlignmentsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2ABE4892-E17E-4FE5-B218-5E5355864842")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOpticsAlignments5
    {
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToRegistry();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
        void InitIntensityZoom();

		[MethodImpl(MethodImplOptions.InternalCall)]
        void ClearFocusCorrectionList();
        
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SetIntensityList([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)] double[] pValues);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
        void SetMonoIntensityList([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)] double[] pValues);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
        string GetContent();
		
		/// <summary>
		/// The SAFEARRAY of BSTR that the native side fills becomes a new managed string array in
		/// sections.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
        void GetSections([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] sections);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
        void StartSetContent([In, MarshalAs(UnmanagedType.BStr)] string content, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] string[] sections);
		
		/// <summary>
		/// Takes no arguments and returns nothing; any failure arrives as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
        void WaitSetContent();
    }
}
