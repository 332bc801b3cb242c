/*
 * Splits focus into a raw pair and an in-meters pair, keeps defocus get, set and reset, and has no
 * Alignments getter.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[Guid("41fee983-9c0a-4394-8129-f238abc025d5"), TypeLibType(16), ComImport, InterfaceType(1)]
	public interface ITemFocus3
	{
		/// <summary>
		/// The raw accessors and the meter accessors are distinct slots with no conversion given
		/// here; use the pair that matches the units of your value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetRawFocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetRawFocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetFocusInMeters();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFocusInMeters([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetDefocus();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetDefocus([In] double val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetDefocus();
	}
}
