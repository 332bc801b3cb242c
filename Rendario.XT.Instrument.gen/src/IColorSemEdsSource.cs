/*
 * Declares an IUnknown-based COM interface that returns spectrum data as arrays of uint counts for
 * a given enScanMode. Metadata or dynamic info comes back as interface objects through out
 * parameters. A mask can be set or cleared for each scan mode, and Reset takes no arguments.
 * Failing HRESULTs surface as exceptions, and the vtable slots follow declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [InterfaceType((short)1)]
    [Guid("487D0E16-214C-491A-A598-57BD5971AC4D")]
    [TypeLibType(0x100)]
    [ComImport]
    public interface IColorSemEdsSource
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        uint[] GetSpectrum([In] enScanMode Mode,
            [MarshalAs(UnmanagedType.Interface)] out CoColorSemSpectrumMetadata metadata);

        /// <summary>
        /// Returns only the total counts and the acquisition time, without the counts array that
        /// GetSpectrum returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSpectrumBasicInfo([In] enScanMode Mode, out ulong TotalCounts, out double AcquisitionTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        uint[] GetSpectrumDynamicInfo([In] enScanMode Mode,
            [MarshalAs(UnmanagedType.Interface)] out CoColorSemSpectrumDynamicInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        uint[] GetSpectrumBinned([In] enScanMode Mode, [In] uint binning,
            [MarshalAs(UnmanagedType.Interface)] out CoColorSemSpectrumMetadata metadata);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSpectrumMask([In] enScanMode Mode, uint Width, uint Height, [In] uint[] mask);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearSpectrumMask([In] enScanMode Mode);
    }
}
