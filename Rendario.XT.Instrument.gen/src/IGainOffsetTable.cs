/*
 * IUnknown-based COM lookup table, bound by vtable slot, so member order must be kept. It converts
 * contrast and brightness percentages to gain and offset and back. It reports minimum and maximum
 * gain and offset, and maps a spot size and a high voltage in kV to contrast and brightness
 * percentages.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("56A54854-EACD-41A1-8865-AD9D726CD431")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(256)]
	public interface IGainOffsetTable
	{
		/// <summary>
		/// Takes two percentages and returns gain and offset through out doubles; ReverseLookup
		/// takes the same pair in the other direction.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ForwardLookup([In] double ContrastPercentage, [In] double BrightnessPercentage, [Out] out double Gain, [Out] out double Offset);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReverseLookup([In] double Gain, [In] double Offset, [Out] out double ContrastPercentage, [Out] out double BrightnessPercentage);

		/// <summary>
		/// The four limits come back in the order gain minimum, gain maximum, offset minimum,
		/// offset maximum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetLimits([Out] out double GainMin, [Out] out double GainMax, [Out] out double OffsetMin, [Out] out double OffsetMax);

		/// <summary>
		/// Returns the same percentage pair as ReverseLookup, but keyed by spot size and high
		/// voltage instead of by gain and offset.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PathologicalRecoveryTableLookup([In] double SpotSize, [In] double HighVoltageInKv, [Out] out double ContrastPercentage, [Out] out double BrightnessPercentage);
	}
}
