/*
 * Binds to a native COM object that takes a spectrum of unsigned 32-bit counts and an Icr value
 * and returns another spectrum in the same EdsSpectrum form.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("F46F3656-A6DD-406D-922B-FCA4A5627C12")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IQuantSumPeaksRemoval
    {
        /// <summary>
        /// Both spectra cross as SAFEARRAYs of VT_UI4 that the marshaler copies, so the caller's
        /// uint[] is input only and the result is a separate array.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI4)]
        [return: ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
        uint[] RemovePeaks(
            [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI4)]
            [ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
            uint[] InSpectrum,
            [In] double Icr);
    }
}
