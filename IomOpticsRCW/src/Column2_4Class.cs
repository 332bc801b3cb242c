/*
 * Wraps a fourth creatable column coclass that answers to IColumn2_4, IColumn2_3 and IColumn2_2 on
 * a single COM object. The same eight members appear three times: publicly for IColumn2_4, and
 * explicitly for each of the two older interfaces. A call through any of these interfaces is
 * forwarded by the runtime through that interface's own table, so callers written for an earlier
 * column interface keep working against this class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
    /// <summary>
    /// Microscope electron beam column
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces(typeof(IColumn2Events)), ClassInterface(ClassInterfaceType.None), Guid("EEE23310-ECCB-4875-98C1-6C131A6F7AF1")]
    public partial class Column2_4Class : IColumn2_4, Column2_4, IColumn2Events_Event, IColumn2_2, IColumn2_3
    {
        /// <summary>
        /// The public members serve both a Column2_4Class reference and IColumn2_4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IColumnMode2 GetMode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMode([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetScanRotation();

        /// <summary>
        /// The rotation angle is passed by value, and nothing here converts its unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetScanRotation([In] double Angle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BlankBeam();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnblankBeam();

        /// <summary>
        /// Because no MarshalAs is given, COM interop marshals this bool as a VARIANT_BOOL, and a
        /// failing HRESULT throws instead of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetBeamBlanked();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
        public virtual extern enForcedBlankState GetForcedBlankState();

        /// <summary>
        /// These members are reachable only by casting to IColumn2_2. Their attributes mirror the
        /// public block so that marshaling is identical on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IColumnMode2 IColumn2_2.GetMode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IColumn2_2.SetMode([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern double IColumn2_2.GetScanRotation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IColumn2_2.SetScanRotation([In] double Angle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IColumn2_2.BlankBeam();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IColumn2_2.UnblankBeam();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IColumn2_2.GetBeamBlanked();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
        extern enForcedBlankState IColumn2_2.GetForcedBlankState();

        /// <summary>
        /// The IColumn2_3 block follows the same pattern: each call goes through that interface's
        /// table to the same object, with the mode still passed as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IColumnMode2 IColumn2_3.GetMode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IColumn2_3.SetMode([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern double IColumn2_3.GetScanRotation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IColumn2_3.SetScanRotation([In] double Angle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IColumn2_3.BlankBeam();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IColumn2_3.UnblankBeam();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IColumn2_3.GetBeamBlanked();

        /// <summary>
        /// The enum crosses the boundary as its underlying integer, and ComAliasName only names the
        /// type-library alias.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
        extern enForcedBlankState IColumn2_3.GetForcedBlankState();
    }
}
