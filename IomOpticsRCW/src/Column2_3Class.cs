/*
 * Wraps a third creatable column coclass that answers to both IColumn2_3 and the older IColumn2_2,
 * so code written against either interface can share one instance. The public members serve
 * IColumn2_3. The explicit block repeats every member for IColumn2_2, and each of those calls is
 * dispatched through that interface's own COM table to the same object. Events again arrive
 * through IColumn2Events.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	/// <summary>
	/// Microscope electron beam column
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("53A201F5-D783-4FEE-A5FD-7DED18C69F99"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IColumn2Events))]
	public partial class Column2_3Class : IColumn2_3, Column2_3, IColumn2Events_Event, IColumn2_2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IColumnMode2 GetMode();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMode([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetScanRotation();

		/// <summary>
		/// Angle is passed by value, and nothing in this class converts or range-checks it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetScanRotation([In] double Angle);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BlankBeam();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnblankBeam();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetBeamBlanked();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		public virtual extern enForcedBlankState GetForcedBlankState();

		/// <summary>
		/// These members are reachable only through an IColumn2_2 reference. Their marshaling
		/// attributes match the public ones, so both paths pass the mode as an interface pointer.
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

		/// <summary>
		/// The alias is repeated here so that the IColumn2_2 path describes the enum return the
		/// same way as the public member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_2.GetForcedBlankState();
	}
}
