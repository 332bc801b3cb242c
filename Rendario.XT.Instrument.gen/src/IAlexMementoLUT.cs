/*
 * Reads three doubles, Contrast, Brightness and Gamma, from a COM section that extends
 * IMementoSection. The runtime builds a wrapper for the unmanaged object when it is cast to this
 * interface. Each getter below is a call through that wrapper rather than a stored field, so
 * reading a value twice makes two calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [global::System.Runtime.InteropServices.Guid("ed69b854-a2c4-4da7-8cd6-ea93f22c7918")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IAlexMementoLUT : global::Rendario.XT.Common.gen.IMementoSection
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
        /// The In attribute marks the BSTR name as input only, so the marshaller converts it on the
        /// way in and copies nothing back after the call.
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
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        double Contrast
        {
            [global::System.Runtime.InteropServices.DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        double Brightness
        {
            [global::System.Runtime.InteropServices.DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Gamma comes after Brightness in both declaration order and DispId, 1610809346; adding a
        /// member between them would move Gamma's slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        double Gamma
        {
            [global::System.Runtime.InteropServices.DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
