/*
 * Gives a pair of 32-bit integers, x and y, as a COM section derived from IMementoSection;
 * IAlexMementoIRBeam returns it as its Resolution. Like the other sections, it lists Items, Find
 * and Name before its own members so the slot order matches the COM object. Both values are
 * read-only.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [global::System.Runtime.InteropServices.Guid("8a4dc468-60a0-470a-9e4d-291e58addeb8")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IAlexMementoIntXY : global::Rendario.XT.Common.gen.IMementoSection
    {
        /// <summary>
        /// Items returns a collection interface pointer typed as IMementoItems; it keeps DispId 1,
        /// the id every section here uses for it.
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
        /// x and y take consecutive DispIds starting at 1610809344; swapping their declarations
        /// would swap the slots each getter calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        int x
        {
            [global::System.Runtime.InteropServices.DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        int y
        {
            [global::System.Runtime.InteropServices.DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
