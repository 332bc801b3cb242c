/*
 * Reads a gas section over COM: a GasName string, a double DutyCycle and a MultiGisGasState value.
 * IAlexMementoMGISUnit returns six objects of this type through MGISGas1 to MGISGas6. Each object
 * is read only through the getters here, which follow the shared Items, Find and Name slots.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [global::System.Runtime.InteropServices.Guid("c705ceac-a26b-46df-99e3-8ea4121ce15b")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IAlexMementoMGISGas : global::Rendario.XT.Common.gen.IMementoSection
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
        [global::System.Runtime.InteropServices.DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([global::System.Runtime.InteropServices.In()]
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::Rendario.XT.Common.gen.IMementoItem pIItem);
        /// <summary>
        /// GasName comes back as a BSTR, which the marshaller copies into a managed string and then
        /// frees, so the caller gets its own string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        string GasName
        {
            [global::System.Runtime.InteropServices.DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        double DutyCycle
        {
            [global::System.Runtime.InteropServices.DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// State returns a MultiGisGasState with no MarshalAs; an enum crosses COM as its
        /// underlying integer, so the server's value maps onto that type's members by number.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        global::Rendario.XT.Instrument.gen.MultiGisGasState State
        {
            [global::System.Runtime.InteropServices.DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
