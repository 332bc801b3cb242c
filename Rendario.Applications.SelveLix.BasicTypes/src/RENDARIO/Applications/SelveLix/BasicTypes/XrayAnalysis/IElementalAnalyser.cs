using System;
using System.Collections.Generic;
using Welteren.BasicTypes.EdsCalibration;

namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    /// <summary>
    /// Disposable because implementations may hold native or large spectral resources; dispose
    /// copies separately.
    /// </summary>
    public interface IElementalAnalyser : IXrayAnalyser, IDisposable
    {
        /// <summary>
        /// Returns an independent analyser so parallel workers do not share mutable state such as
        /// EnabledElements.
        /// </summary>
        IElementalAnalyser CreateCopy();

        /// <summary>
        /// Must be called before analysis; spectra are keyed by atomic number and calibrated for
        /// the given configuration.
        /// </summary>
        void SetReferencesForConfiguration(ISemConfiguration configuration, IDictionary<int, ISpectrumForClassification<long>> spectra);
        /// <summary>
        /// Reference spectra after detector calibration has been applied, keyed by atomic number.
        /// </summary>
        IDictionary<int, ISpectrumForClassification<long>> CalibratedReferences { get; }
        /// <summary>
        /// Element spectra actually used for fitting, which may be a filtered or trimmed subset of
        /// the calibrated references.
        /// </summary>
        IDictionary<int, ISpectrumForClassification<long>> WorkingElementSpectra { get; }
        /// <summary>
        /// Channels below this energy are excluded from template fitting.
        /// </summary>
        double MinimumTemplateEnergyKv { get; set; }
        /// <summary>
        /// Keyed by atomic number; elements mapped to false are left out of quantification.
        /// </summary>
        IDictionary<int, bool> EnabledElements { get; set; }

        /// <summary>
        /// Atomic numbers this analyser can report, matching the keys of the reference
        /// dictionaries.
        /// </summary>
        IReadOnlyCollection<uint> AtomicNumbers();

        /// <summary>
        /// Both overloads return one composition set per spectrum; the long overload takes raw
        /// counts.
        /// </summary>
        IReadOnlyCollection<Composition> AnalyseSpectrum(ISpectrumForClassification<long> spectrum);
        IReadOnlyCollection<Composition> AnalyseSpectrum(ISpectrumForClassification<double> spectrum);

        /// <summary>
        /// Given a high count spectrum and a mineral spectrum and corresponding composition, return a result that is close to this standard
        /// if the standard is present in this spectrum. Otherwise do quant. (That is, analyse against the standard if present...)
        /// </summary>
        /// <param name="highCountMineralSpectrum"></param>
        /// <param name="referenceMineralHighCountSpectrum"></param>
        /// <param name="referneceMineralComposition"></param>
        /// <param name="minimumSiliconWeightPercentThreshold"></param>
        /// <returns></returns>
        Composition AnalyseSpectrumAgainstMineralStandard(
            ISpectrumForClassification<long> highCountMineralSpectrum,
            ISpectrumForClassification<long> referenceMineralHighCountSpectrum,
            Composition referneceMineralComposition,
            double minimumSiliconWeightPercentThreshold,
            string mineralNameDebugJunkUnused,
            out bool performedBlindAnalysisOnly);

        ///Convenience property to go to stage, get beamcurrent, and set it on the quantifier object
        double BeamCurrentCalibration { get; set; }
        /// <summary>
        /// Selects the correction models used during quantification, such as absorption,
        /// fluorescence and atomic number methods.
        /// </summary>
        ElementalQuantificationParameters ElementalQuantificationParameters { get; set; }
    }
}
