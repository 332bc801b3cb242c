/*
 * Declares a get-only COM interface that the runtime wraps around an unmanaged object, extending
 * IMementoSection with three bool flags: Available, Active and Illumination. The shared section
 * members Items, Find and Name come first, then the flags. No member sets a value, and each read
 * is a call into the COM object rather than a stored field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// The Guid is the interface id the runtime asks the COM object for when it is cast to this
    /// type, so it must stay equal to the server's id.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("5f7e82b8-f9d3-4d4f-81b7-f774bdaf13dc")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IAlexMementoIR : global::Rendario.XT.Common.gen.IMementoSection
    {
        /// <summary>
        /// Items, Find and Name repeat the base members with DispIds 1 to 3. A COM interface's
        /// slots follow declaration order, and managed interface inheritance does not flatten base
        /// members into those slots. Moving or dropping these members would shift every later slot.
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
        /// Available takes DispId 1610809344, and the next two flags take the following ids;
        /// late-bound callers find members only by these numbers.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        bool Available
        {
            [global::System.Runtime.InteropServices.DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        bool Active
        {
            [global::System.Runtime.InteropServices.DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        bool Illumination
        {
            [global::System.Runtime.InteropServices.DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
