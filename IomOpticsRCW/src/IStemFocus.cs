/*
 * Declares get and set method pairs for intensity focus, intensity defocus, objective focus and
 * objective defocus, all as doubles, plus a typed alignments getter. Because the interface is
 * IUnknown-based, each member takes a vtable slot in declaration order, so inserting or reordering
 * members routes calls to the wrong native method.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[Guid("28b40a9e-cbbc-4fc9-86ae-0521989eb213"), TypeLibType(16), ComImport, InterfaceType(1)]
	public interface IStemFocus
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetIntensityFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetIntensityFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetIntensityDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetIntensityDefocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetObjectiveFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetObjectiveFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetObjectiveDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetObjectiveDefocus([In] double val);

		/// <summary>
		/// Unlike IStemFocus2, this getter is typed, so the marshaler returns an
		/// IStemFocusAlignments wrapper directly and no cast is needed.
		/// </summary>
		[DispId(0x60010008)]
		IStemFocusAlignments Alignments
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
