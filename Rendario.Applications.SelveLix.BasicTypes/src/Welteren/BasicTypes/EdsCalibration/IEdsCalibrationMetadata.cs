/*
 * Read-only record of a calibration: the best peaks under double keys, element deviations observed
 * before calibration, during global estimation and during local refinement, and the computed
 * MnFwhm.
 */
using Rendario.Applications.SelveLix.Report.Types;
using System.Collections.Generic;

namespace Welteren.BasicTypes.EdsCalibration
{
    public interface IEdsCalibrationMetadata
    {
        Dictionary<double, string> BestPeaksAcrossAllMinerals { get;  }

        Dictionary<double, double> ObservedElementDeviationsDuringGlobalEstimation { get; }

        Dictionary<double, double> ObservedElementDeviationsDuringLocalRefinement { get; }

        Dictionary<double, double> ObservedElementDeviationBeforeCalibration { get; }

        VoltageKv ComputedMnFwhm { get; }
    }
}
