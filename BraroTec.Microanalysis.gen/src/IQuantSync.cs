/*
 * Binds to a native quantification object that extends IQuantBase. Settings are read and written
 * as IQuantMetadata. A spectrum passed as a uint array can be quantified, searched for peaks, used
 * to generate a spectrum, or processed into a new spectrum under a settings object. Spectra cross
 * as SAFEARRAYs of VT_UI4, and results come back as interface pointers, an array of them, or a new
 * spectrum.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("F9A02E94-D58D-485D-BFA6-E69A171A71B4")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IQuantSync :
        BraroTec.Microanalysis.gen.IQuantBase
    {
        /// <summary>
        /// The base members are declared again with new because COM interop does not lay out
        /// inherited members; they must fill the leading slots ahead of this interface's own
        /// methods, or later calls land on the wrong native method.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IQuantMetadata GetQuantSettings();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetQuantSettings(
            [In, MarshalAs(UnmanagedType.Interface)]
            IQuantMetadata Value);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantAnalysisResult Quantify(
            [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI4)]
            [ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
            uint[] Spectrum);

        /// <summary>
        /// Peaks return as a SAFEARRAY of VT_UNKNOWN, each element wrapped as an IQuantPeak.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)]
        IQuantPeak[] FindPeaks(
            [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI4)]
            [ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
            uint[] Spectrum);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantGenerateSpectrumResult GenerateSpectrum(
            [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI4)]
            [ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
            uint[] Spectrum,
            [In, MarshalAs(UnmanagedType.Interface)]
            IQuantGenerateSpectrumSettings settings);

        /// <summary>
        /// The processed spectrum comes back as a separate uint array; the input is marked In only
        /// and is not updated.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI4)]
        [return: ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
        uint[] ProcessSpectrum(
            [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI4)]
            [ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
            uint[] Spectrum,
            [In, MarshalAs(UnmanagedType.Interface)]
            IQuantProcessSpectrumSettings settings);
    }
}
