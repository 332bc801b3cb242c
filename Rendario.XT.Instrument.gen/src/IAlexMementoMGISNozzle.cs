/*
 * Reads a single MultiGisNozzleState value from a COM section that extends IMementoSection; it is
 * the only section here with just one getter of its own. IAlexMementoMGISUnit returns it from its
 * Nozzle property, so a caller holding a unit reaches it through that property.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [global::System.Runtime.InteropServices.Guid("17b06a31-6b59-40cd-9eae-b4dc786aea11")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IAlexMementoMGISNozzle : global::Rendario.XT.Common.gen.IMementoSection
    {
        /// <summary>
        /// Items, Find and Name repeat the base section members in the same order and with the same
        /// DispIds as elsewhere, so the nozzle getter keeps the slot after them.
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
        /// <summary>
        /// State shares DispId 1610809344 with the first own member of every other section, because
        /// DispIds only need to be unique within one interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        global::Rendario.XT.Instrument.gen.MultiGisNozzleState State
        {
            [global::System.Runtime.InteropServices.DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
