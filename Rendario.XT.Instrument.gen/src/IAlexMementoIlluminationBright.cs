/*
 * Reads bright-field settings from a COM object through a get-only interface that extends
 * IMementoSection: a double, BrightFieldValue, and a bool, BrightFieldIsOn. The section members
 * Items, Find and Name come first so that the two settings land in the slots after them. Both
 * settings are read with a direct call into the unmanaged object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [global::System.Runtime.InteropServices.Guid("47c5bd81-40ec-474a-8551-7b9f1dc0405a")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IAlexMementoIlluminationBright : global::Rendario.XT.Common.gen.IMementoSection
    {
        /// <summary>
        /// InternalCall on these accessors marks them as supplied by the runtime, which routes each
        /// call through the COM wrapper; the interface has no managed body to change.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1)]
        global::Rendario.XT.Common.gen.IMementoItems Items
        {
            [global::System.Runtime.InteropServices.DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        global::Rendario.XT.Common.gen.IMementoItem Find([global::System.Runtime.InteropServices.In()]
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Name);
        [global::System.Runtime.InteropServices.DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([global::System.Runtime.InteropServices.In()]
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::Rendario.XT.Common.gen.IMementoItem pIItem);
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        double BrightFieldValue
        {
            [global::System.Runtime.InteropServices.DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// BrightFieldIsOn has no MarshalAs, so the bool uses the COM interop default, a
        /// VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        bool BrightFieldIsOn
        {
            [global::System.Runtime.InteropServices.DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
