/*
 * Answers magnification queries offline from two fixed series chosen by optical mode, with each
 * calibrated value equal to its nominal one and the camera name ignored. Index lookups, the full
 * list and the nearest match all come from the same series. The file also holds the offline
 * settings, and two calibration classes that only pass their parent to OfflineCalibrationBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;

namespace Rendario.Applications.Common.CalibrationsAccess.Offline
{
    /// <summary>
    /// The offline magnification table: one nominal series per optical mode, in 1-2-5 steps.
    /// Offline, a calibrated magnification equals its nominal value and each camera shares the
    /// table.
    /// </summary>
    internal static class OfflineNominalAndCalibratedMagnifications
    {
        private static readonly int[] TemSeries = { 1000, 2000, 5000, 10000, 20000, 50000, 100000, 200000, 500000, 1000000 };
        private static readonly int[] LowMagSeries = { 25, 50, 100, 200, 500 };

        private static int[] Series(OpticalMode opticalMode)
        {
            // Image and TemMagnification use TemSeries; every other mode gets LowMagSeries.
            return opticalMode == OpticalMode.Image || opticalMode == OpticalMode.TemMagnification ? TemSeries : LowMagSeries;
        }

        public static bool IsCalibrated(string cameraName, OpticalMode opticalMode, int index)
        {
            // An index is calibrated only if it falls within the series; for example, 5 is out of
            // range in LowMagSeries, which has five entries.
            return index >= 0 && index < Series(opticalMode).Length;
        }

        public static double GetCalibratedMagnification(string cameraName, OpticalMode opticalMode, int index)
        {
            if (!IsCalibrated(cameraName, opticalMode, index))
            {
                throw new CalibrationsAccessException($"No calibrated magnification for index {index} in {opticalMode}.");
            }
            return Series(opticalMode)[index];
        }

        public static List<CalibratedMagnification> GetCalibratedMagnifications(string cameraName, OpticalMode opticalMode)
        {
            return Series(opticalMode)
                .Select((nominal, index) => new CalibratedMagnification(nominal, 0, nominal) { Index = index, OpticalMode = opticalMode })
                .ToList();
        }

        public static CalibratedMagnification GetNearestCalibratedMagnification(string cameraName, OpticalMode opticalMode, int nominalValue)
        {
            return GetCalibratedMagnifications(cameraName, opticalMode)
                .OrderBy(magnification => Math.Abs(magnification.NominalValue - nominalValue))
                .First();
        }
    }

    /// <summary>
    /// Offline settings; the fake tilt axis orientation is off unless set.
    /// </summary>
    internal static class OfflineConfiguration
    {
        public static bool EnableFakeTiltAxisOrientation { get; set; }

        public static double TiltAxisOrientation { get; set; }
    }

    internal class OfflineSTEMCalibration : OfflineCalibrationBase, ISTEMCalibration
    {
        public OfflineSTEMCalibration(ICalibrationService parent)
            : base(parent)
        {
        }
    }

    internal class OfflineStemFocusCalibration : OfflineCalibrationBase, IStemFocusCalibration
    {
        public OfflineStemFocusCalibration(ICalibrationService parent)
            : base(parent)
        {
        }
    }
}
