/*
 * Reads a COM section holding Available and Active flags, then the doubles Bias, Brightness,
 * Contrast, ContrastDB and MinimumDwellTime. It extends IMementoSection and, like its siblings,
 * starts with Items, Find and Name, so its seven own getters follow in DispId order from
 * 1610809344 to 1610809350. Only Find and Name take arguments, and the section has no setters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [global::System.Runtime.InteropServices.Guid("970a388f-7ecd-4dfe-bca3-64cf2b9af834")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IAlexMementoLVDFE : global::Rendario.XT.Common.gen.IMementoSection
    {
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
        /// <summary>
        /// Name returns a BSTR for the item given, and that item is passed in only, as an interface
        /// pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([global::System.Runtime.InteropServices.In()]
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::Rendario.XT.Common.gen.IMementoItem pIItem);
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        bool Available
        {
            [global::System.Runtime.InteropServices.DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Available and Active are separate bool getters, each marshalled by the COM default as a
        /// VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        bool Active
        {
            [global::System.Runtime.InteropServices.DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        double Bias
        {
            [global::System.Runtime.InteropServices.DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        double Brightness
        {
            [global::System.Runtime.InteropServices.DispId(1610809347)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Contrast and ContrastDB are distinct getters with their own DispIds, 1610809348 and
        /// 1610809349; the interface holds no rule tying one to the other.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809348)]
        double Contrast
        {
            [global::System.Runtime.InteropServices.DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809349)]
        double ContrastDB
        {
            [global::System.Runtime.InteropServices.DispId(1610809349)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// MinimumDwellTime takes the last id, 1610809350, and the final slot, so a member added
        /// after it would not shift any existing call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809350)]
        double MinimumDwellTime
        {
            [global::System.Runtime.InteropServices.DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
