/*
 * Reads dark-field settings as a COM section: DarkFieldValue, a double, and DarkFieldIsOn, a bool,
 * after the shared Items, Find and Name members of IMementoSection. It has the same layout as the
 * bright-field section but its own Guid, so a cast asks the COM object for this id and not the
 * bright-field one.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [global::System.Runtime.InteropServices.Guid("5dc92a4a-3db1-41ab-bc53-475964de2603")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IAlexMementoIlluminationDark : global::Rendario.XT.Common.gen.IMementoSection
    {
        [global::System.Runtime.InteropServices.DispId(1)]
        global::Rendario.XT.Common.gen.IMementoItems Items
        {
            [global::System.Runtime.InteropServices.DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Find keeps DispId 2, as in every section shown, so a late-bound call by that id reaches
        /// the same lookup in each.
        /// </summary>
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
        /// <summary>
        /// DarkFieldValue is a plain double, which needs no conversion and is taken straight from
        /// the unmanaged return.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        double DarkFieldValue
        {
            [global::System.Runtime.InteropServices.DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        bool DarkFieldIsOn
        {
            [global::System.Runtime.InteropServices.DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
