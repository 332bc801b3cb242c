/*
 * Exposes background and porosity thresholds, a histogram and mineral BSE ranges, and offers
 * SaveThresholds to persist the thresholds.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.Report
{
    public interface IBseReporting
    {
        ThresholdValues BackgroundThreshold { get; }
        ThresholdValues PorosityThreshold { get; }
        Histogram Histogram { get; }
        ICollection<BseRange> MineralRanges { get; }
        void SaveThresholds();
    }
}
