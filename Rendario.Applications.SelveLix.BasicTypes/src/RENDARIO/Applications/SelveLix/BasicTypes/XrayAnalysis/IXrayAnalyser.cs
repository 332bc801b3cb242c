/*
 * Common base of both analyser interfaces: the system and detector calibrations can be set, and
 * the ISemConfiguration is read-only.
 */
using Welteren.BasicTypes.EdsCalibration;

namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public interface IXrayAnalyser
    {
        IEdsSystemCalibration EdsXrayDetectorCalibration { get; set; }
        ISemConfiguration SemConfiguration { get; }
        IEdsDetectorCalibration EdsXraySkywalkerCalibration { get; set; }
    }
}
