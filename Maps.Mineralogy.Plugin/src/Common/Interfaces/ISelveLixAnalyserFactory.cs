/*
 * Declares creation of a basic analyser from a system calibration, mineral reference data and a
 * threshold for unclassified spectral matches.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface ISelveLixAnalyserFactory
    {
        ISelveLixAnalyser CreateBasicAnalyser(IEdsSystemCalibration systemCalibration, IMineralReferenceData mineralReferenceData, double unclassifiedSpectralMatchThreshold);
    }
}
