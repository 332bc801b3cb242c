/*
 * Declares a COM collection of biprisms looked up by name, together with the list of names as a
 * string array.
 */
namespace IomOpticsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("88B8D14A-EDA9-4FF6-9595-51F420C13291")]
    public interface IBiprisms
    {
        
        /// <summary>
        /// IndexerName gives the indexer the property name Biprism; the name is sent as a BSTR, and
        /// the result comes back as a plain object to be cast.
        /// </summary>
        [IndexerName("Biprism")]
        [DispId(0x60010000)]
        object this[[MarshalAs(UnmanagedType.BStr)] string Name]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        [DispId(0x60010001)]
        string[] Names
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
            get;
        }
    }
}
