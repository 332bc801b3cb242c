/*
 * Reads a get-only COM section of beam values: scan rotation, working distance, depth and
 * refractive index as doubles, plus three nested sections for the scan field, the beam position
 * and the resolution. The nested getters return further COM interfaces, so a caller walks from
 * this section to a child, such as Resolution to an IAlexMementoIntXY whose x and y are ints. The
 * order Items, Find, Name, then the beam members, fixes the slot each call uses.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [global::System.Runtime.InteropServices.Guid("9f55aeec-74c5-418f-ad46-4ca7fc5ba2c3")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IAlexMementoIRBeam : global::Rendario.XT.Common.gen.IMementoSection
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
        /// Find passes the name as a BSTR marked In, so nothing is copied back into the caller's
        /// string, and the result comes back as an IMementoItem interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        global::Rendario.XT.Common.gen.IMementoItem Find([global::System.Runtime.InteropServices.In()]
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Name);
        /// <summary>
        /// Name works the other way round from Find: it takes an item pointer and returns a BSTR,
        /// which the marshaller turns into a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([global::System.Runtime.InteropServices.In()]
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::Rendario.XT.Common.gen.IMementoItem pIItem);
        /// <summary>
        /// MarshalAs Interface on this getter's return makes the returned pointer come back typed
        /// as IAlexMementoScanField.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809344)]
        IAlexMementoScanField ScanField
        {
            [global::System.Runtime.InteropServices.DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809345)]
        double ScanRotation
        {
            [global::System.Runtime.InteropServices.DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        IAlexMementoBeamPosition Position
        {
            [global::System.Runtime.InteropServices.DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809347)]
        double WorkingDistance
        {
            [global::System.Runtime.InteropServices.DispId(1610809347)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809348)]
        double Depth
        {
            [global::System.Runtime.InteropServices.DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [global::System.Runtime.InteropServices.DispId(1610809349)]
        double RefractiveIndex
        {
            [global::System.Runtime.InteropServices.DispId(1610809349)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Resolution is the only child here whose interface is declared among these files; its x
        /// and y read as 32-bit ints.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809350)]
        IAlexMementoIntXY Resolution
        {
            [global::System.Runtime.InteropServices.DispId(1610809350)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
