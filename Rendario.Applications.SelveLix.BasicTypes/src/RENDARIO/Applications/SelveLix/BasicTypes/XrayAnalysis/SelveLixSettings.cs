/*
 * Holds tuning values for spectrum analysis and quantification as plain settable properties.
 * Nothing here gives defaults or checks them, so numeric settings start at zero and the flag at
 * false until a caller assigns them.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public class SelveLixSettings
    {
        public double AllowFewerMineralsPerSpectrumFactor { get; set; }

        public double SolidSolutionNegativeMix { get; set; }

        public double MaximumOvervoltageRatio { get; set; }

        public QuantificationStep QuantificationMethod { get; set; }

        public ErrorCalculator ErrorCalculations { get; set; }

        public double OxygenErrorGain { get; set; }

        public int DownsampleSpectraCountsForAnalysis { get; set; }

        public bool EnableDownsampleSpectraCountsForAnalysis { get; set; }

        public double MinimumMineralConcentrationPerSpectrum { get; set; }

        public double ChannelDifferencePowerCoefficient { get; set; }

        public double UnclassifiedSpectralMatchThreshold { get; set; }

        public int MaxNumMineralsPerSpectrum { get; set; }

        public double NonUniformProcessingReferenceEnergyKv { get; set; }
    }
}
