/*
 * Builds a SelveLixAnalyser from mineral reference data and a system calibration. It then limits
 * the analyser to one mineral per spectrum and applies the caller's unclassified match threshold.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;
using Rendario.XrayAnalysis.SelveLixAnalysis;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public class SelveLixAnalyserFactory : ISelveLixAnalyserFactory
    {
        public ISelveLixAnalyser CreateBasicAnalyser(IEdsSystemCalibration systemCalibration, IMineralReferenceData mineralReferenceData, double unclassifiedSpectralMatchThreshold)
        {
            var analyser = new SelveLixAnalyser();
            // The reference data is applied first, so the two settings changed below take
            // precedence over any values that ApplyToAnalyzers sets.
            mineralReferenceData.ApplyToAnalyzers(analyser, null, systemCalibration, null);
            // Settings is read into a local, changed and assigned back, so the change reaches the
            // analyser even if the getter returns a copy.
            var selveLixSettings = analyser.Settings;
            selveLixSettings.MaxNumMineralsPerSpectrum = 1;
            selveLixSettings.UnclassifiedSpectralMatchThreshold = unclassifiedSpectralMatchThreshold;
            analyser.Settings = selveLixSettings;
            return analyser;
        }
    }
}
