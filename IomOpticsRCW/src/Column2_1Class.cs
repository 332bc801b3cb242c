/*
 * Wraps a creatable COM column coclass, which its FCanCreate flag allows managed code to
 * instantiate, and forwards each call through IColumn2_1. Events arrive through IColumn2Events.
 * Its members cover the column mode, the scan rotation and beam blanking, including a separate
 * forced-blank state that is read as an enum.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	/// <summary>
	/// Microscope electron beam column
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("063ADB3F-BECF-4399-8564-4479DD1EC2FA"), ComSourceInterfaces(typeof(IColumn2Events))]
	public partial class Column2_1Class : IColumn2_1, Column2_1, IColumn2Events_Event
	{
		/// <summary>
		/// The mode crosses the boundary as a COM interface pointer, and the runtime wraps the
		/// returned object. SetMode therefore takes the same kind of IColumnMode2 reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IColumnMode2 GetMode();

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

		/// <summary>
		/// Because no MarshalAs is given, COM interop marshals this bool as a VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetBeamBlanked();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		public virtual extern enForcedBlankState GetForcedBlankState();
	}
}
