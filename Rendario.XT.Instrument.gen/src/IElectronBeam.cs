/*
 * Extends ICPBeam with dual-interface queries that compute an expected beam diameter and check or
 * bound high-voltage and working-distance targets.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [ComConversionLoss()]
    [TypeLibType(4160)]
    [Guid("F28C4B6D-E137-45BD-BEE8-EB076F59A20C")]
    [ComImport()]
    public interface IElectronBeam : ICPBeam
    {
        /// <summary>
        /// The diameter is returned directly for the given HV, spot and aperture diameter.
        /// </summary>
        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double get_ExpectedBeamDiameter([In] double HV, [In] double Spot, [In] double ApertureDiameter);

        /// <summary>
        /// The verdict comes through the out flag, not a return value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(41)]
        void IsValidTargetHV([In] double HV, [Out] out bool ValidHV);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(42)]
        void IsValidTargetWD([In] double wd, [Out] out bool ValidWD);
        /// <summary>
        /// Both limit queries fill the same MaxHV and MinWD outputs; they differ in taking a
        /// voltage or a working distance as input.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(43)]
        void UHRModeHVLimits([In] double HV, [Out] out double MaxHV, [Out] out double MinWD);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(44)]
        void UHRModeWDLimits([In] double wd, [Out] out double MaxHV, [Out] out double MinWD);
    }
}
