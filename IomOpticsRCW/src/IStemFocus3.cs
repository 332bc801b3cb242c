/*
 * Splits intensity focus and objective focus into separate raw accessors and in-meters accessors.
 * Defocus keeps its get, set and reset methods for both lenses. The Alignments getter of the
 * earlier focus interfaces is dropped. Member order fixes the vtable layout, as in the other
 * interfaces here.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[Guid("cdd36c32-ee1f-4bb2-a023-cb5cfbd68ae0"), ComImport, InterfaceType(1), TypeLibType(16)]
	public interface IStemFocus3
	{
		/// <summary>
		/// The raw pair and the in-meters pair are separate slots, and this interface offers no
		/// conversion between them, so use the pair that matches the units of the value you hold.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetRawIntensityFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetRawIntensityFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetIntensityFocusInMeters();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetIntensityFocusInMeters([In] double val);

		/// <summary>
		/// Defocus has no raw or in-meters variant, and this declaration does not state its units.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetIntensityDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetIntensityDefocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetIntensityDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetRawObjectiveFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetRawObjectiveFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetObjectiveFocusInMeters();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetObjectiveFocusInMeters([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetObjectiveDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetObjectiveDefocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetObjectiveDefocus();
	}
}
