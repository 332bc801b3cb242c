/*
 * Binds through COM to a native calculator whose one call returns an IQuantRegionOfInterest for
 * the given atom, electron shell and detector, using ZeroPeak and Multiplier.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("1BF23B54-D6C0-4BCB-8BD9-98439F793DC3")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IQuantRegionOfInterestCalculator
    {
        /// <summary>
        /// All five arguments pass by value; a failing HRESULT from the native side is raised as an
        /// exception rather than returned.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantRegionOfInterest Calculate(
            [In] byte Atom,
            [In] QuantElectronShellType Shell,
            [In] EdsDetectorType Detector,
            [In] double ZeroPeak,
            [In] double Multiplier);
    }
}
