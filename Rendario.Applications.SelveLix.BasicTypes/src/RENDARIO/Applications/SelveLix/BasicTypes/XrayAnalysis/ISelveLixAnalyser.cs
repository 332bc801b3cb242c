/*
 * Spectrum analyser that is set up with element and mineral reference spectra, solid solutions and
 * element exchange groups, and then matches measured spectra to mineral combinations. References
 * are supplied through SetReferencesForConfiguration. Solid solutions can be enabled or disabled
 * one at a time, all at once or as a set, and the analysis calls can also exclude some by name.
 * The analyser can also build a synthetic spectrum from a composition.
 */
using System;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public interface ISelveLixAnalyser : IXrayAnalyser, IDisposable
    {
        /*** Reference and Simulation functions below ***/

        void SetReferencesForConfiguration(ISemConfiguration configuration,
            IEnumerable<KeyValuePair<int, ISpectrumForClassification<long>>> elementSpectra,
            IEnumerable<KeyValuePair<MineralVariationIdStandard, ISpectrumForClassification<long>>> mineralSpectra,
            IEnumerable<SolidSolutionSpecification> solidSolutions,
            IEnumerable<ElementExchangeGroupVariation> elementExchangeGroups);

        /// <summary>
        /// Returns a single match and takes no exclusion list or filter flag.
        /// </summary>
        IMineralCombinationMatch AnalyseSpectrum(
            ISpectrumForClassification<long> spectrum);

        /// <summary>
        /// Takes solid-solution names to exclude and a flag for the unknown filter, and returns a
        /// single match.
        /// </summary>
        IMineralCombinationMatch AnalyseSpectrumWithMineralConstraint(
            ISpectrumForClassification<long> spectrum,
            IEnumerable<SolidSolutionName> disallowedSolidSolutions,
            bool applyUnknownFilter);

        /// <summary>
        /// Returns a list of candidate matches instead of a single one, with maxResults as the
        /// requested size.
        /// </summary>
        IList<IMineralCombinationMatch> GetPossibleMatches(
            ISpectrumForClassification<long> spectrum,
            int maxResults,
            bool discardUnknownSolutions,
            IEnumerable<SolidSolutionName> disallowedSolidSolutions);

        /// <summary>
        /// Takes the same kind of per-variation dictionary that IMineralCombinationMatch reports,
        /// so a match's compositions can be fed straight back in.
        /// </summary>
        ISpectrumForClassification<long> GenerateSyntheticSpectrum(
            IReadOnlyDictionary<MineralVariationId, double> composition,
            double spectrumScale);

        void ResetToDefault();

        /// <summary>
        /// Enable or disable all solid solutions.
        /// </summary>
        /// <param name="enabled"></param>
        void SetAllSolidSolutionsEnabled(bool enabled);

        IEnumerable<SolidSolutionName> EnabledSolidSolutions { get; set; }

        /// <summary>
        /// Returns a bool so the caller learns the outcome for each name, which the
        /// EnabledSolidSolutions setter does not report.
        /// </summary>
        bool SetSolidSolutionEnabled(SolidSolutionName solidSolutionName, bool enabled);

        bool GetSolidSolutionEnabled(SolidSolutionName solidSolutionName);

        /*** Properties ***/

        double BeamVoltageKV { get; }

        float ZeroPeakEnergyCutoffThresholdKv { get; set; }

        //We need to keep Mn FWHM the same from training time, otherwise we won't have a fair comparison.
        double MnFWHM { get; }

        IEnumerable<SolidSolutionName> SolidSolutionNames { get; }

        SelveLixSettings Settings { get; set; }

        [Obsolete]
        void DumpAllReferenceSpectraToFolder(string folder);
    }
}
