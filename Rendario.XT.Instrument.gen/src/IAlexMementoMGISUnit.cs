/*
 * Groups the settings of one unit as a COM section: an int Port, one nozzle section and six gas
 * sections. Each child getter returns a further COM interface, so a caller reads Port directly,
 * then walks to Nozzle for its MultiGisNozzleState and to MGISGas1 through MGISGas6 for each gas's
 * name, duty cycle and state. The six gas slots are separate properties rather than a collection,
 * so code that visits every gas must call each one by name. All members are get-only and keep the
 * base section's Items, Find and Name ahead of them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// This Guid is what the runtime asks for when an object is cast to the unit interface; it
    /// differs from the gas and nozzle Guids, so each cast reaches the intended interface.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("66000145-d907-413a-8db3-99da9d3bb161")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IAlexMementoMGISUnit : global::Rendario.XT.Common.gen.IMementoSection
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
        /// Port is a 32-bit int read straight from the COM call without conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        int Port
        {
            [global::System.Runtime.InteropServices.DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Nozzle's return is marshalled as an interface, so the result is a runtime wrapper typed
        /// IAlexMementoMGISNozzle around the pointer the unit returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        global::Rendario.XT.Instrument.gen.IAlexMementoMGISNozzle Nozzle
        {
            [global::System.Runtime.InteropServices.DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// MGISGas1 takes DispId 1610809346, and each following gas property adds one, up to
        /// 1610809351 for MGISGas6. The number in each name is one less than its offset from the
        /// first own id; for example, MGISGas4 is 1610809349, offset 5, and 5 minus 1 gives 4.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        global::Rendario.XT.Instrument.gen.IAlexMementoMGISGas MGISGas1
        {
            [global::System.Runtime.InteropServices.DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        global::Rendario.XT.Instrument.gen.IAlexMementoMGISGas MGISGas2
        {
            [global::System.Runtime.InteropServices.DispId(1610809347)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809348)]
        global::Rendario.XT.Instrument.gen.IAlexMementoMGISGas MGISGas3
        {
            [global::System.Runtime.InteropServices.DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809349)]
        global::Rendario.XT.Instrument.gen.IAlexMementoMGISGas MGISGas4
        {
            [global::System.Runtime.InteropServices.DispId(1610809349)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809350)]
        global::Rendario.XT.Instrument.gen.IAlexMementoMGISGas MGISGas5
        {
            [global::System.Runtime.InteropServices.DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// MGISGas6 is the last slot; reordering the six would make a getter named for one gas call
        /// another gas's slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809351)]
        global::Rendario.XT.Instrument.gen.IAlexMementoMGISGas MGISGas6
        {
            [global::System.Runtime.InteropServices.DispId(1610809351)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
