/*
 * Wraps a second creatable column coclass that has the same eight members, forwarded through
 * IColumn2_2 to its own Guid. Events arrive through IColumn2Events. The mode is exchanged as an
 * interface object, while the scan rotation and the blank state are plain values.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	/// <summary>
	/// Microscope electron beam column
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0EE70D9D-B747-4EF2-BD84-5AD3F1E8DD95"), ComSourceInterfaces(typeof(IColumn2Events))]
	public partial class Column2_2Class : IColumn2_2, Column2_2, IColumn2Events_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IColumnMode2 GetMode();

		/// <summary>
		/// [In] passes the interface pointer one way only, so the caller keeps its own reference to
		/// the mode object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMode([In, MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetScanRotation();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetScanRotation([In] double Angle);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BlankBeam();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnblankBeam();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetBeamBlanked();

		/// <summary>
		/// ComAliasName only records the type-library alias, and the value crosses the boundary as
		/// the enum's underlying integer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		public virtual extern enForcedBlankState GetForcedBlankState();
	}
}
