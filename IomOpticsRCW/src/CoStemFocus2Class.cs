/*
 * Wraps a COM STEM focus coclass whose calls the runtime forwards through IStemFocus3, with events
 * raised through IStemFocus3Events. Intensity focus and objective focus each offer the same set of
 * members: a raw value, a value in meters and a defocus, each with a getter and a setter, plus a
 * reset for the defocus.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[ComImport, Guid("A8DC6E9C-F018-4F01-9F9C-1F6E8FF2E97B"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IStemFocus3Events))]
	public partial class CoStemFocus2Class : IStemFocus3, CoStemFocus2, IStemFocus3Events_Event
	{
		/// <summary>
		/// Without PreserveSig, the runtime turns the COM out-parameter into this return value and
		/// throws if the HRESULT reports failure.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetRawIntensityFocus();

		/// <summary>
		/// [In] marks the argument as input only, so the double is passed by value and nothing is
		/// copied back after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetRawIntensityFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetIntensityFocusInMeters();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetIntensityFocusInMeters([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetIntensityDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetIntensityDefocus([In] double val);

		/// <summary>
		/// Takes no argument, so the COM object alone decides what the objective defocus is reset
		/// to.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetIntensityDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetRawObjectiveFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetRawObjectiveFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetObjectiveFocusInMeters();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetObjectiveFocusInMeters([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetObjectiveDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetObjectiveDefocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetObjectiveDefocus();
	}
}
