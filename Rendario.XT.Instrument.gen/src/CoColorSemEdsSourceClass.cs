/*
 * Declares a COM class with events that serves spectra. Each read chooses an enScanMode. Spectra
 * come back as uint arrays, and metadata or dynamic info comes back as COM interfaces through out
 * parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("A0711652-5BEC-4576-82B8-3678E59FDF22")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.IColorSemEdsSourceEvents\0\0")]
	public partial class CoColorSemEdsSourceClass : IColorSemEdsSource, CoColorSemEdsSource, IColorSemEdsSourceEvents_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern uint[] GetSpectrum([In] enScanMode Mode, [MarshalAs(UnmanagedType.Interface)] out CoColorSemSpectrumMetadata metadata);

		/// <summary>
		/// Returns only the total counts and the acquisition time, through out values, and
		/// transfers no spectrum array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetSpectrumBasicInfo([In] enScanMode Mode, out ulong TotalCounts, out double AcquisitionTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern uint[] GetSpectrumDynamicInfo([In] enScanMode Mode, [MarshalAs(UnmanagedType.Interface)] out CoColorSemSpectrumDynamicInfo info);

		/// <summary>
		/// binning is a uint, so a negative value cannot be passed. The result shares the metadata
		/// out shape used by GetSpectrum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern uint[] GetSpectrumBinned([In] enScanMode Mode, [In] uint binning, [MarshalAs(UnmanagedType.Interface)] out CoColorSemSpectrumMetadata metadata);

		/// <summary>
		/// Width and Height are plain values passed beside the mask array, and nothing in this
		/// declaration ties them to the array length. ClearSpectrumMask needs only the mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetSpectrumMask([In] enScanMode Mode, uint Width, uint Height, [In] uint[] mask);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ClearSpectrumMask([In] enScanMode Mode);
	}
}
