/*
 * Drives a native classification engine from managed reference data. SetReferencesForConfiguration
 * first clears everything. It then registers each mineral reference spectrum under its unique
 * string, and each solid solution as a native candidate built from those same strings. It records
 * every internal name in _managedIdLookup so that engine results can be mapped back to managed
 * ids. Analyse sends a spectrum and the excluded candidate ids to the engine under _analyseLock,
 * reads the results by index, and turns each one into a MineralCombinationMatch; the public
 * analysis methods then filter these against the unclassified threshold. Whether a solid solution
 * is enabled lives in the engine, keyed by its id string, and not in a managed field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Welteren.BasicTypes.EdsCalibration;

namespace Rendario.XrayAnalysis.SelveLixAnalysis
{
    /// <summary>
    /// The managed side of the analyser: it keeps the references, solid solutions and settings,
    /// hands the reference spectra to the native engine under internal names, and turns the
    /// engine's ranked fits back into mineral combination matches.
    /// </summary>
    public partial class SelveLixAnalyser
    {
        /// <summary>
        /// Only ResetToDefault writes this value; the constructor leaves the cutoff at whatever the
        /// native engine starts with.
        /// </summary>
        private const float DefaultZeroPeakEnergyCutoffThresholdKv = 0.1f;

        /// <summary>
        /// Keyed by mineral id. These spectra supply MnFWHM, and they are the only source
        /// GenerateSyntheticSpectrum reads reference counts from.
        /// </summary>
        private readonly Dictionary<MineralVariationId, ISpectrumForClassification<long>> _mineralSpectra = new Dictionary<MineralVariationId, ISpectrumForClassification<long>>();
        private readonly Dictionary<int, ISpectrumForClassification<long>> _elementSpectra = new Dictionary<int, ISpectrumForClassification<long>>();
        /// <summary>
        /// Registration order is kept here. It sets the order of EnabledSolidSolutions and is the
        /// membership list SetSolidSolutionEnabled checks against.
        /// </summary>
        private readonly List<SolidSolutionSpecification> _solidSolutions = new List<SolidSolutionSpecification>();
        /// <summary>
        /// Not readonly, because each reference load replaces the whole list instead of clearing
        /// it.
        /// </summary>
        private List<ElementExchangeGroupVariation> _elementExchangeGroups = new List<ElementExchangeGroupVariation>();
        private ISemConfiguration _semConfiguration;
        private IEdsSystemCalibration _edsCalibration;
        private readonly object _analyseLock = new object();

        public unsafe SelveLixAnalyser()
        {
            // Memory is allocated first and the engine is constructed in it second; every later
            // m_pImpl call depends on both steps having run.
            m_pImpl = (SelveLixAnalyserNative*)NativeMethods.New(8);
            NativeMethods.ConstructSelveLixAnalyserNative(m_pImpl);
            // Maps the strings the engine returns back to managed ids. It is rebuilt on every
            // reference load, so names from an earlier load never resolve.
            _managedIdLookup = new StringToManagedIdLookup();
            Settings = CreateDefaultSettings();
        }

        private static SelveLixSettings CreateDefaultSettings()
        {
            // By default, results are limited to two minerals per spectrum, and a best match with
            // spectral match below 0.5 counts as unclassified.
            return new SelveLixSettings
            {
                MaxNumMineralsPerSpectrum = 2,
                UnclassifiedSpectralMatchThreshold = 0.5,
                MinimumMineralConcentrationPerSpectrum = 0.0,
                QuantificationMethod = QuantificationStep.WeightedLeastSquares,
                ErrorCalculations = ErrorCalculator.AbsoluteError
            };
        }

        public IEdsSystemCalibration EdsXrayDetectorCalibration
        {
            get { return _edsCalibration; }
            set { _edsCalibration = value; }
        }

        public ISemConfiguration SemConfiguration => _semConfiguration;

        public IEdsDetectorCalibration EdsXraySkywalkerCalibration
        {
            get { return _skywalkerCalibration; }
            set { _skywalkerCalibration = value; }
        }

        public SelveLixSettings Settings { get; set; }

        /// <summary>
        /// This is NaN until a configuration has been passed to SetReferencesForConfiguration.
        /// </summary>
        public double BeamVoltageKV => _semConfiguration?.BeamVoltageKV ?? double.NaN;

        /// <summary>
        /// The Mn FWHM the references were taken with; without references, the calibration's.
        /// </summary>
        public double MnFWHM =>
            _mineralSpectra.Values.Select(s => s.MnFWHMKv).FirstOrDefault(v => v.HasValue)
            ?? _edsCalibration?.CurrentMnFwhmKv
            ?? double.NaN;

        /// <summary>
        /// There is no managed backing field; both the getter and the setter go straight to the
        /// native engine.
        /// </summary>
        public unsafe float ZeroPeakEnergyCutoffThresholdKv
        {
            get { return m_pImpl->ZeroPeakCutoffKeV(); }
            set { m_pImpl->ZeroPeakCutoffKeV(value); }
        }

        /// <summary>
        /// ToList takes a snapshot, so a later reference load does not change a sequence already
        /// handed out.
        /// </summary>
        public IEnumerable<SolidSolutionName> SolidSolutionNames => _solidSolutions.Select(s => s.Name).ToList();

        /// <summary>
        /// Replaces the references; each solid solution becomes one native candidate made of its
        /// end members, enabled as its specification says.
        /// </summary>
        public unsafe void SetReferencesForConfiguration(ISemConfiguration configuration,
            IEnumerable<KeyValuePair<int, ISpectrumForClassification<long>>> elementSpectra,
            IEnumerable<KeyValuePair<MineralVariationIdStandard, ISpectrumForClassification<long>>> mineralSpectra,
            IEnumerable<SolidSolutionSpecification> solidSolutions,
            IEnumerable<ElementExchangeGroupVariation> elementExchangeGroups)
        {
            // Every store, the lookup and the engine's references are cleared before anything is
            // added, so nothing from the previous configuration survives.
            _semConfiguration = configuration;
            _mineralSpectra.Clear();
            _elementSpectra.Clear();
            _solidSolutions.Clear();
            _managedIdLookup = new StringToManagedIdLookup();
            m_pImpl->ClearReferences();

            // A null argument is treated as empty; when a key appears twice, the later spectrum
            // replaces the earlier one.
            foreach (var element in elementSpectra ?? Enumerable.Empty<KeyValuePair<int, ISpectrumForClassification<long>>>())
                _elementSpectra[element.Key] = element.Value;
            _elementExchangeGroups = (elementExchangeGroups ?? Enumerable.Empty<ElementExchangeGroupVariation>()).ToList();

            // Unlike the element spectra and exchange groups, this argument gets no empty
            // fallback, so it must not be null.
            foreach (var mineral in mineralSpectra)
            {
                _mineralSpectra[mineral.Key] = mineral.Value;
                var internalName = mineral.Key.AsUniqueString;
                _managedIdLookup.Add(internalName, mineral.Key);
                // The engine is given each reference's own energy per channel immediately before
                // that reference is added.
                m_pImpl->SetEnergyPerChannelKeV(mineral.Value.EnergyPerChannelKeV);
                // Both fixed statements pin their data for the native call. The name is the same
                // string added to the lookup just above, so results that name this reference map
                // back to mineral.Key.
                fixed (char* name = internalName)
                fixed (long* counts = mineral.Value.Points)
                    m_pImpl->AddReference(name, counts, mineral.Value.Points.Length);
            }

            foreach (var solidSolution in solidSolutions)
            {
                _solidSolutions.Add(solidSolution);
                // The id string is the single key for a candidate. Analyse's exclusions and both
                // enable methods build the same string, so any change must be made in all of them.
                var internalName = solidSolution.Name.Id.ToString();
                _managedIdLookup.Add(internalName, solidSolution.Name);
                // End members are named with the same AsUniqueString values used for the
                // references, which is how the engine ties a candidate to loaded spectra.
                var members = solidSolution.EndMembers.Select(m => m.AsUniqueString).ToArray();
                WithNativeStrings(members, memberNames =>
                {
                    fixed (char* name = internalName)
                        m_pImpl->AddCandidate(name, memberNames, members.Length);
                });
                // This works only because the specification was added to _solidSolutions at the
                // top of the loop; otherwise SetSolidSolutionEnabled would return false without
                // calling the engine.
                SetSolidSolutionEnabled(solidSolution.Name, solidSolution.Enabled);
            }
        }

        private unsafe delegate void NativeStringsAction(char** strings);

        /// <summary>
        /// Hands a list of strings to the native engine as wide strings that live for the call.
        /// </summary>
        private static unsafe void WithNativeStrings(IList<string> strings, NativeStringsAction action)
        {
            // The context owns the converted wide strings and frees them on dispose, so the
            // pointers are valid only while the action runs.
            using (var context = new msclr.interop.marshal_context())
            {
                // The array always has at least one slot, so fixed yields a non-null pointer even
                // for zero strings. For example, no exclusions gives a one-slot array together
                // with a count of 0.
                var pointers = new char*[Math.Max(1, strings.Count)];
                for (int i = 0; i < strings.Count; i++)
                {
                    char* text;
                    context._clean_up_list.AddLast(new msclr.interop.WideStringContextNode(&text, strings[i]));
                    pointers[i] = text;
                }
                fixed (char** p = pointers)
                    action(p);
            }
        }

        public IMineralCombinationMatch AnalyseSpectrum(ISpectrumForClassification<long> spectrum)
        {
            // Analyses with no exclusions and with the unclassified filter switched on.
            return AnalyseSpectrumWithMineralConstraint(spectrum, Enumerable.Empty<SolidSolutionName>(), true);
        }

        /// <summary>
        /// The best match; with applyUnknownFilter, a best match below the unclassified threshold
        /// (or no match at all) is reported as an empty, unclassified match.
        /// </summary>
        public IMineralCombinationMatch AnalyseSpectrumWithMineralConstraint(ISpectrumForClassification<long> spectrum,
            IEnumerable<SolidSolutionName> disallowedSolidSolutions, bool applyUnknownFilter)
        {
            // Asking for one result means only the first usable engine result is converted. The
            // value is null when the engine found nothing or every result was dropped for low
            // concentration.
            var best = Analyse(spectrum, 1, disallowedSolidSolutions).FirstOrDefault();
            // For example, with the default threshold of 0.5, a best match at 0.42 is returned as
            // unclassified.
            if (best == null || (applyUnknownFilter && best.SpectralMatch < Settings.UnclassifiedSpectralMatchThreshold))
                return CreateUnclassifiedMatch(spectrum);
            return best;
        }

        public IList<IMineralCombinationMatch> GetPossibleMatches(ISpectrumForClassification<long> spectrum, int maxResults,
            bool discardUnknownSolutions, IEnumerable<SolidSolutionName> disallowedSolidSolutions)
        {
            // All results are converted first, then filtered and then truncated. Because filtering
            // comes first, maxResults counts only kept matches: with maxResults 3 and the top two
            // below threshold, results four and five can still appear.
            var matches = Analyse(spectrum, int.MaxValue, disallowedSolidSolutions);
            if (discardUnknownSolutions)
                matches = matches.Where(m => m.SpectralMatch >= Settings.UnclassifiedSpectralMatchThreshold).ToList();
            return matches.Take(maxResults).ToList();
        }

        private static IMineralCombinationMatch CreateUnclassifiedMatch(ISpectrumForClassification<long> spectrum)
        {
            // The match has an empty composition, zero scores and the Unclassified name. The count
            // is clamped to at least 1, so an all-zero spectrum reports 1.
            return new MineralCombinationMatch(new Dictionary<MineralVariationId, double>(), 0, 0, 0,
                new[] { SolidSolutionName.Unclassified.AsString }, Math.Max(1, (int)spectrum.Points.Sum()));
        }

        private unsafe List<IMineralCombinationMatch> Analyse(ISpectrumForClassification<long> spectrum, int maxResults,
            IEnumerable<SolidSolutionName> disallowedSolidSolutions)
        {
            // A null argument excludes nothing. Names are converted to the same id strings the
            // candidates were registered under.
            var excluded = (disallowedSolidSolutions ?? Enumerable.Empty<SolidSolutionName>()).Select(n => n.Id.ToString()).ToArray();
            long total = spectrum.Points.Sum();
            var matches = new List<IMineralCombinationMatch>();
            // The engine keeps one result list per analyser: one spectrum at a time, as the
            // long-count judge shares its analyser between threads.
            lock (_analyseLock)
            {
                int found = 0;
                WithNativeStrings(excluded, excludedNames =>
                {
                    fixed (long* counts = spectrum.Points)
                        found = m_pImpl->Analyse(counts, spectrum.Points.Length, excludedNames, excluded.Length,
                            Math.Max(1, Settings.MaxNumMineralsPerSpectrum));
                });

                // The loop ends when the engine's results run out or enough matches are collected;
                // skipped results do not count towards maxResults.
                for (int i = 0; i < found && matches.Count < maxResults; i++)
                {
                    var solution = m_pImpl->GetResult(i);
                    var compositions = new Dictionary<MineralVariationId, double>();
                    for (int r = 0; r < solution.GetReferenceCount(); r++)
                    {
                        var amount = solution.GetReferenceAmount(r);
                        // The comparison is strict, so under the default minimum of 0.0 references
                        // with zero or negative amounts are dropped.
                        if (amount > Settings.MinimumMineralConcentrationPerSpectrum)
                            compositions[_managedIdLookup.Lookup<MineralVariationId>(solution.GetReferenceId(r))] = amount;
                    }
                    // A result whose references were all dropped is skipped entirely, not reported
                    // as an empty match.
                    if (compositions.Count == 0)
                        continue;
                    var names = Enumerable.Range(0, solution.GetCombinationSize())
                        .Select(n => _managedIdLookup.Lookup<SolidSolutionName>(solution.GetCandidateName(n)).AsString).ToList();
                    // The arguments are, in order: the posterior probability, the engine error,
                    // the sum and count of the kept amounts only, the candidate names, and the
                    // spectrum total clamped to at least 1.
                    matches.Add(new MineralCombinationMatch(compositions, solution.GetPosteriorProbability(), solution.GetError(),
                        compositions.Values.Sum(), compositions.Count, names, Math.Max(1, total)));
                }
            }
            return matches;
        }

        /// <summary>
        /// Sum of the reference spectra, each scaled to unit total, weighted by composition and
        /// multiplied by spectrumScale.
        /// </summary>
        public ISpectrumForClassification<long> GenerateSyntheticSpectrum(IReadOnlyDictionary<MineralVariationId, double> composition,
            double spectrumScale)
        {
            // First throws when no mineral references are loaded. The first reference supplies the
            // channel count, beam voltage, energy per channel and zero-peak offset.
            var first = _mineralSpectra.Values.First();
            var points = new double[first.Points.Length];
            foreach (var part in composition)
            {
                var reference = _mineralSpectra[part.Key].Points;
                // Each reference is scaled to a unit total. For example, a reference totalling
                // 1000 counts with 50 in a channel, at weight 0.3, adds 0.015 there; with
                // spectrumScale 10000 that channel becomes 150.
                double total = reference.Sum();
                // The loop stops at the shorter array, so a longer reference is cut off and a
                // shorter one leaves the remaining channels untouched.
                for (int i = 0; i < points.Length && i < reference.Length; i++)
                    points[i] += part.Value * reference[i] / total;
            }
            // Math.Round rounds halves to even by default, so 2.5 becomes 2 and 3.5 becomes 4.
            var counts = points.Select(p => (long)Math.Round(p * spectrumScale)).ToArray();
            return new SpectrumForClassificationForLong(first.BeamKeV, first.EnergyPerChannelKeV, counts, first.ZeroPeakChannelOffset, MnFWHM);
        }

        public void ResetToDefault()
        {
            // Each solid solution's enabled state is restored from its own specification, not set
            // to one value for all of them.
            Settings = CreateDefaultSettings();
            ZeroPeakEnergyCutoffThresholdKv = DefaultZeroPeakEnergyCutoffThresholdKv;
            foreach (var solidSolution in _solidSolutions)
                SetSolidSolutionEnabled(solidSolution.Name, solidSolution.Enabled);
        }

        public void SetAllSolidSolutionsEnabled(bool enabled)
        {
            foreach (var solidSolution in _solidSolutions)
                SetSolidSolutionEnabled(solidSolution.Name, enabled);
        }

        public IEnumerable<SolidSolutionName> EnabledSolidSolutions
        {
            // The enabled state is read from the engine, one call per solid solution, in
            // registration order.
            get { return _solidSolutions.Where(s => GetSolidSolutionEnabled(s.Name)).Select(s => s.Name).ToList(); }
            set
            {
                // Names not among the loaded solid solutions are ignored and duplicates collapse;
                // every loaded solid solution missing from the set is disabled.
                var enabled = new HashSet<SolidSolutionName>(value);
                foreach (var solidSolution in _solidSolutions)
                    SetSolidSolutionEnabled(solidSolution.Name, enabled.Contains(solidSolution.Name));
            }
        }

        public unsafe bool SetSolidSolutionEnabled(SolidSolutionName solidSolutionName, bool enabled)
        {
            // For an unknown name this returns false and leaves the engine untouched.
            if (!_solidSolutions.Any(s => s.Name == solidSolutionName))
                return false;
            fixed (char* name = solidSolutionName.Id.ToString())
                m_pImpl->SetCandidateEnabled(name, enabled);
            return true;
        }

        public unsafe bool GetSolidSolutionEnabled(SolidSolutionName solidSolutionName)
        {
            fixed (char* name = solidSolutionName.Id.ToString())
                return m_pImpl->IsCandidateEnabled(name);
        }

        [Obsolete]
        public void DumpAllReferenceSpectraToFolder(string folder)
        {
            // The folder is created if needed. Each mineral is written to its own file,
            // overwriting any existing one, with one count per line.
            Directory.CreateDirectory(folder);
            foreach (var mineral in _mineralSpectra)
            {
                var file = Path.Combine(folder, mineral.Key.AsReadableString() + "-" + mineral.Key.AsGuid + ".txt");
                File.WriteAllLines(file, mineral.Value.Points.Select(p => p.ToString()));
            }
        }
    }
}
