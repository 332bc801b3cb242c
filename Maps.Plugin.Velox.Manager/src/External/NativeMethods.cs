using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Maps.Plugin.Velox.Manager.External
{
    /// <summary>
    /// Platform invoke into the OLE Automation library.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// HRESULT LoadTypeLib(
        /// [in]  LPCWSTR     szFile,               // Pointer to path to loading type library.
        /// [out] ITypeLib ** pptlib);              // Pointer to loaded type library.
        /// </summary>
        [DllImport("oleaut32.dll", EntryPoint = "LoadTypeLib", CharSet = CharSet.Unicode, PreserveSig = false)]
        public static extern ITypeLib LoadTypeLib([In, MarshalAs(UnmanagedType.LPWStr)] string typelib);
    }

}
