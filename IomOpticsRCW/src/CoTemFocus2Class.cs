/*
 * Wraps a COM TEM focus coclass through ITemFocus3, with events raised through ITemFocus3Events.
 * Focus is offered as a raw value, a value in meters and a defocus, each readable and writable,
 * and the defocus can also be reset.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[ComImport, Guid("6F3F1186-1D0A-4B92-A87A-D6CF9EDB42B5"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(ITemFocus3Events))]
	public partial class CoTemFocus2Class : ITemFocus3, CoTemFocus2, ITemFocus3Events_Event
	{
		/// <summary>
		/// The double is returned directly because the runtime maps the COM out-parameter to the
		/// return value and throws on a failing HRESULT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetRawFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetRawFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetFocusInMeters();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetFocusInMeters([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetDefocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetDefocus();
	}
}
