/*
 * Declares a dual COM interface over a table of calibration entries, each a tilt angle paired with
 * a sensitivity, plus trained values kept per tilt angle. Entries are added, counted, read or
 * deleted by an integer id, and lookups by angle return an out flag together with the stored
 * value. Because the interface is dual, declaration order fixes each method's vtable slot as well
 * as its dispatch id, so reordering methods breaks early-bound calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(0x1040)]
    [Guid("E059724F-24AC-42CB-823C-F8E4CD6D269D")]
    [ComImport]
    public interface ICapProbeCalibration
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddCalibration([In] double tiltAngle, [In] double sensitivity);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCalibrationCount(out int Value);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCalibration([In] int valueID, out double tiltAngle, out double sensitivity);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteCalibration([In] int valueID);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAllCalibrations();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void IsCalibrated([In] double tiltAngle, out bool IsCalibrated, out double sensitivity);

        /// <summary>
        /// nSamples goes unchanged to the COM side, and the mean, sigma, max and min all come back
        /// through out parameters from that one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void GetValueWithStatistics([In] int nSamples, out double meanVal, out double sigmaVal, out double maxVal, out double minVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void IsTrained([In] double tiltAngle, out bool IsTrained, out double trainedValue, out bool isWDAvailable, out double wd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void UpdateTrainedValue([In] double tiltAngle, [In] bool IsTrained, [In] double trainedValue, [In] bool isWDAvailable, [In] double wd);
    }
}
