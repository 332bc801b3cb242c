/*
 * Works out how a measured spectrum's energy axis lines up with reference element spectra: as one
 * offset and gain for the whole range, and as a set of offset/gain pairs each limited to the span
 * between two neighbouring peaks. Each estimate starts from a two-point fit between a low and a
 * high peak, then iterates: the reference spectra are resampled with the current alignment, peaks
 * are located again, and the alignment is corrected until both peak errors converge. The per-range
 * search runs one task per adjacent peak pair and reuses successful pairs. It drops any peak that
 * fails on both neighbouring segments and retries. Deviations seen at each peak are kept on the
 * instance for later plotting.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.EdsCalibration;
using Welteren.BasicTypes.EdsCalibration.PeakAlignment;
using Welteren.Report.Types.StronglyTypedInteger;
using Welteren.SpectrumProcessing.PeakAlignment;
using Welteren.SpectrumProcessing.Types;
using Welteren.Utils.Common.QSUtils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Welteren.SpectrumProcessing.PeakPositions
{
    /// <summary>
    /// Instances carry state between calls: the two deviation dictionaries are replaced by the
    /// latest global and local runs, so results from one run are overwritten by the next.
    /// </summary>
    public sealed class PeakPositionFactory
    {
        public IPeakAlignmentResampler SpectrumResampler { get; }
        public IPeakFit PeakFitter { get; }

        /// <summary>
        /// Set only by FindGlobalWholeSpectrumPeakPositionAlignment; holds, per peak key in kV, the
        /// element-minus-sum-spectrum energy difference in eV after the last resampling pass.
        /// </summary>
        public SortedDictionary<VoltageKv, VoltageEv> ObservedElementDeviationsDuringGlobalEstimation { get; private set; }
        /// <summary>
        /// Set only by FindCalibrationPerPeakRanges; keyed by segment bounds, where a bound shared
        /// by two segments keeps the value written by the segment with the larger LowerBoundIndex.
        /// </summary>
        public SortedDictionary<VoltageKv, VoltageEv> ObservedElementDeviationsDuringLocalRefinement { get; private set; }
        /// <summary>
        /// Compared with a strict greater-than against the R² of the manganese fit, so it acts as a
        /// lower limit on fit quality.
        /// </summary>
        public double MinimumAcceptableR2Error { get; }

        public PeakPositionFactory(IPeakFit peakFitter, IPeakAlignmentResampler spectrumResampler, double minimumAcceptableR2Error)
        {
            PeakFitter = peakFitter;
            SpectrumResampler = spectrumResampler;
            MinimumAcceptableR2Error = minimumAcceptableR2Error;
        }

        /// <summary>
        /// Returns null when no peaks are given; otherwise the best alignment the refinement
        /// reached, which can also be null if peak location failed on the first pass.
        /// </summary>
        public WholeSpectrumPeakPositionAlignment FindGlobalWholeSpectrumPeakPositionAlignment(
            SortedDictionary<double, SpectrumPeakLocation> bestPeaksAcrossAllMinerals, IDictionary<AtomicNumber, ISpectrum> referenceElement)
        {
            if (!bestPeaksAcrossAllMinerals.Any())
            {
                return null;
            }

            // The dictionary is sorted ascending by key, so Last is the highest-keyed peak and
            // First the lowest. Copies are made because the refinement overwrites the peaks'
            // element positions.
            var lowEnergyPeak = bestPeaksAcrossAllMinerals.Last().Value.Copy();
            var highEnergyPeak = bestPeaksAcrossAllMinerals.First().Value.Copy();

            var observedDeltaAtAllPeakLocations = new Dictionary<VoltageKv, VoltageEv>();

            // The locals are passed in swapped order, so the refinement's low-energy argument is
            // the lowest-keyed peak. The empty, non-null dictionary makes the refinement record
            // deviations at every peak, which a null dictionary would skip.
            var alignment = RefineEnergyAlignmentAfterInitialCorrection(referenceElement, highEnergyPeak, lowEnergyPeak,
            SpectrumResampler, ClonePeaks(bestPeaksAcrossAllMinerals), ref observedDeltaAtAllPeakLocations,
                out VoltageEv bestErrorOnLowPeak, out VoltageEv bestErrorOnHighPeak);
            ObservedElementDeviationsDuringGlobalEstimation = new SortedDictionary<VoltageKv, VoltageEv>(observedDeltaAtAllPeakLocations);
            return alignment;
        }

        /// <summary>
        /// Precondition: wholeRange must be non-null when peaks exist, since its Offset and Gain
        /// are read unconditionally; an empty peak set returns null before that.
        /// </summary>
        public MultiPeakAlignment FindCalibrationPerPeakRanges(
            SortedDictionary<double, SpectrumPeakLocation> bestPeaksAcrossAllMinerals, IEdsSpectrumPeakSpreadModel approximatePeakSpreadModel,
            IDictionary<AtomicNumber, ISpectrum> referenceElements, WholeSpectrumPeakPositionAlignment wholeRange)
        {
            if (!bestPeaksAcrossAllMinerals.Any())
            {
                return null;
            }

            // The reference spectra are broadened with the spread model, and possibly given a
            // fitted manganese resolution, before any segment is aligned against them.
            var fattenedElements = ApplyCalibrationToElements(approximatePeakSpreadModel, referenceElements);
            var piecewiseResults = ComputePiecewiseresults(bestPeaksAcrossAllMinerals, fattenedElements);

            var lowerBoundToObserved = new SortedDictionary<VoltageKv, VoltageEv>();
            var EnegineeringCalibration = new List<IRangeLimitedPeakAlignment>();
            // Adjacent segments share a bound key, so writing both ends lets the later segment's
            // lower-bound delta replace the earlier segment's upper-bound delta at the same
            // energy.
            foreach (var result in piecewiseResults.OrderBy((o) => o.LowerBoundIndex))
            {
                lowerBoundToObserved[result.LowerBound] = result.DeltaLowerBound;
                lowerBoundToObserved[result.UpperBound] = result.DeltaUpperBound;
                EnegineeringCalibration.Add(result.PiecewiseAlignment);
            }
            // A final range from zero to double.MaxValue kV carries the whole-spectrum offset and
            // gain, covering energies outside every successful segment.
            EnegineeringCalibration.Add(new RangeLimitedPeakAlignment(VoltageKv.Zero(), VoltageKv.Create(double.MaxValue), wholeRange.Offset, wholeRange.Gain));

            ObservedElementDeviationsDuringLocalRefinement = lowerBoundToObserved;

            return new MultiPeakAlignment(EnegineeringCalibration);
        }

        /// <summary>
        /// Repeats the per-segment pass until a round either has no failures or has no peak that
        /// failed both as an upper and as a lower bound. Each extra round removes at least one key,
        /// so the loop ends. A single peak yields no segments and ends at once.
        /// </summary>
        private IList<PiecewiseEnergyAlignmentParallelResult> ComputePiecewiseresults(
            SortedDictionary<double, SpectrumPeakLocation> bestPeaksAcrossAllMinerals, Dictionary<AtomicNumber, ISpectrum> fattenedElements)
        {
            var results = new List<PiecewiseEnergyAlignmentParallelResult>();
            // Keyed by the (lower, upper) peak keys, so a segment that succeeded stays reusable
            // after other peaks are removed and only the new merged segments are computed.
            var piecewiseCachedResults = new Dictionary<Tuple<double, double>, PiecewiseEnergyAlignmentParallelResult>();
            var peaksToAlign = new SortedDictionary<double, SpectrumPeakLocation>(bestPeaksAcrossAllMinerals);
            while (peaksToAlign.Any())
            {
                var potentialResults = ComputePiecewiseElementPeakPositionAlignment(fattenedElements, piecewiseCachedResults, peaksToAlign);
                DetermineConvergenceSuccessOrFailureForEachElementPair(results, piecewiseCachedResults, potentialResults, out SortedDictionary<double, bool> lowerPiecewiseEnergyBad, out SortedDictionary<double, bool> upperPiecewiseEnergyBad);
                if (!(lowerPiecewiseEnergyBad.Any() || upperPiecewiseEnergyBad.Any()) || !CheckForIdenticalFailuresOnLowAndHighSide(lowerPiecewiseEnergyBad, upperPiecewiseEnergyBad, out List<double> voltagesToRemove))
                {
                    break;
                }
                // Example: with peaks at 1.0, 2.0 and 3.0 kV, a failure at 2.0 flags it as the
                // upper bound of (1.0, 2.0) and the lower bound of (2.0, 3.0); it is removed and
                // the next round aligns (1.0, 3.0).
                voltagesToRemove.ForEach((badKv) => peaksToAlign.Remove(badKv));
            }
            return results;
        }

        /// <summary>
        /// Only keys present in both dictionaries are collected. The first and last peaks can fail
        /// on one side only, so they are never removed this way.
        /// </summary>
        private static bool CheckForIdenticalFailuresOnLowAndHighSide(SortedDictionary<double, bool> lowerPiecewiseEnergyBad, SortedDictionary<double, bool> upperPiecewiseEnergyBad, out List<double> voltagesToRemove)
        {
            voltagesToRemove = new List<double>();
            foreach (var kvp in lowerPiecewiseEnergyBad)
            {
                if (upperPiecewiseEnergyBad.ContainsKey(kvp.Key))
                {
                    voltagesToRemove.Add(kvp.Key);
                }
            }

            return voltagesToRemove.Any();
        }

        /// <summary>
        /// Adding to the failure dictionaries cannot hit a duplicate within one round, because each
        /// key is the lower bound of at most one adjacent pair and the upper bound of at most one.
        /// </summary>
        private static void DetermineConvergenceSuccessOrFailureForEachElementPair(List<PiecewiseEnergyAlignmentParallelResult> results, Dictionary<Tuple<double, double>, PiecewiseEnergyAlignmentParallelResult> piecewiseCachedResults, PiecewiseEnergyAlignmentParallelResult[] potentialResults, out SortedDictionary<double, bool> lowerPiecewiseEnergyBad, out SortedDictionary<double, bool> upperPiecewiseEnergyBad)
        {
            lowerPiecewiseEnergyBad = new SortedDictionary<double, bool>();
            upperPiecewiseEnergyBad = new SortedDictionary<double, bool>();
            foreach (var result in potentialResults)
            {
                if (!result.LowerBoundFailed && !result.UpperBoundFailed)
                {
                    results.Add(result);
                    var lowerBoundTuple = Tuple.Create(result.LowerBound.Value, result.UpperBound.Value);
                    piecewiseCachedResults[lowerBoundTuple] = result;
                }
                else
                {
                    if (result.LowerBoundFailed)
                    {
                        lowerPiecewiseEnergyBad.Add(result.LowerBound.Value, true);
                    }

                    if (result.UpperBoundFailed)
                    {
                        upperPiecewiseEnergyBad.Add(result.UpperBound.Value, true);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one task per adjacent key pair, so n peaks give n-1 tasks. Cached pairs are
        /// wrapped in a task that returns the stored result.
        /// </summary>
        private PiecewiseEnergyAlignmentParallelResult[] ComputePiecewiseElementPeakPositionAlignment(Dictionary<AtomicNumber, ISpectrum> fattenedElements, Dictionary<Tuple<double, double>, PiecewiseEnergyAlignmentParallelResult> piecewiseCachedResults, SortedDictionary<double, SpectrumPeakLocation> peaksToAlign)
        {
            var resultTasks = new List<Task<PiecewiseEnergyAlignmentParallelResult>>();
            for (int i = 0; i < peaksToAlign.Count - 1; ++i)
            {
                var lowerBoundIndex = i;
                var upperBoundIndex = i + 1;
                // ElementAt walks the sorted dictionary from the start, so each lookup costs time
                // linear in its index.
                var lowerBoundDoubleKV = peaksToAlign.ElementAt(lowerBoundIndex).Key;
                var upperBoundDoubleKV = peaksToAlign.ElementAt(upperBoundIndex).Key;
                var lowerBoundTuple = Tuple.Create(lowerBoundDoubleKV, upperBoundDoubleKV);

                if (piecewiseCachedResults.TryGetValue(lowerBoundTuple, out PiecewiseEnergyAlignmentParallelResult cachedResult))
                {
                    resultTasks.Add(Task.Run(() => cachedResult));
                }
                else
                {
                    resultTasks.Add(ComputePiecewiseEnergyAlignment(peaksToAlign, lowerBoundIndex, upperBoundIndex, fattenedElements, SpectrumResampler));
                }
            }

            var resultArrayTask = resultTasks.ToArray();
            try
            {
                // WaitAll throws AggregateException if any task faulted, but only after all tasks
                // have finished, so the filter below sees completed tasks.
                Task.WaitAll(resultArrayTask);
            }
            catch (AggregateException)
            {
                // Faulted segments are skipped below.
            }
            // A faulted segment contributes neither a result nor a failure flag, so it cannot
            // trigger peak removal.
            return resultArrayTask.Where((t) => !t.IsFaulted).Select((o) => o.Result).ToArray();
        }

        /// <summary>
        /// The tasks only read peaksToAlign; the caller changes it only after WaitAll, so no task
        /// sees a removal in progress.
        /// </summary>
        private static Task<PiecewiseEnergyAlignmentParallelResult> ComputePiecewiseEnergyAlignment(
            SortedDictionary<double, SpectrumPeakLocation> peaksToAlign, int lowerBoundIndex, int upperBoundIndex, Dictionary<AtomicNumber, ISpectrum> fattenedElements, IPeakAlignmentResampler spectrumResampler)
        {
            var result = new PiecewiseEnergyAlignmentParallelResult
            {
                LowerBoundIndex = lowerBoundIndex,
                UpperBoundIndex = upperBoundIndex,
            };

            return Task.Run(() =>
            {
                var lowerBound = peaksToAlign.ElementAt(lowerBoundIndex);
                var upperBound = peaksToAlign.ElementAt(upperBoundIndex);
                result.LowerBound = VoltageKv.Create(lowerBound.Key);
                result.UpperBound = VoltageKv.Create(upperBound.Key);
                // Each task relocates private copies, so concurrent tasks never change the shared
                // peak objects.
                var lowerBoundPeak = lowerBound.Value.Copy();
                var upperBoundPeak = upperBound.Value.Copy();
                var lowerBoundSuccessful = lowerBoundPeak.ComputeElementPeakLocation(fattenedElements);
                var upperBoundSuccessful = upperBoundPeak.ComputeElementPeakLocation(fattenedElements);

                // When element location fails for either bound, only the failing side is flagged
                // and the refinement is skipped.
                if (!lowerBoundSuccessful || !upperBoundSuccessful)
                {
                    result.LowerBoundFailed = !lowerBoundSuccessful;
                    result.UpperBoundFailed = !upperBoundSuccessful;
                    return result;
                }

                Dictionary<VoltageKv, VoltageEv> theModelInaccuraciesForPiecewiseBounds = null;
                // The null deviation dictionary makes the refinement skip recomputing every peak,
                // so only the two bound peaks are refined here.
                var observedDeltaAtAllPeakLocations = RefineEnergyAlignmentAfterInitialCorrection(fattenedElements, lowerBoundPeak, upperBoundPeak,
                    spectrumResampler, ClonePeaks(peaksToAlign), ref theModelInaccuraciesForPiecewiseBounds, out VoltageEv bestErrorOnLowPeak, out VoltageEv bestErrorOnHighPeak);

                // The refinement returns null only when no iteration was accepted; both errors are
                // still null then, so both bounds are flagged.
                if (observedDeltaAtAllPeakLocations == null)
                {
                    if (bestErrorOnLowPeak == null)
                    {
                        result.LowerBoundFailed = true;
                    }
                    if (bestErrorOnHighPeak == null)
                    {
                        result.UpperBoundFailed = true;
                    }
                    return result;

                }

                // The segment spans the refined copies' sum-spectrum energies, which are not
                // necessarily equal to the dictionary keys.
                var dualPeakAlignment = new RangeLimitedPeakAlignment(lowerBoundPeak.PeakEnergyFromSumSpectrum.PeakEnergy, upperBoundPeak.PeakEnergyFromSumSpectrum.PeakEnergy,
                    observedDeltaAtAllPeakLocations.Offset, observedDeltaAtAllPeakLocations.Gain);

                result.DeltaLowerBound = bestErrorOnLowPeak;
                result.DeltaUpperBound = bestErrorOnHighPeak;

                result.PiecewiseAlignment = dualPeakAlignment;
                return result;
            });
        }

        /// <summary>
        /// Returns the spread-model output whether or not the manganese step succeeds. Spectra that
        /// are not of the Spectrum type keep their resolution.
        /// </summary>
        private Dictionary<AtomicNumber, ISpectrum> ApplyCalibrationToElements(IEdsSpectrumPeakSpreadModel calibration, IDictionary<AtomicNumber, ISpectrum> spectra)
        {
            var fattenedElements = calibration.ApplyCalibrationToSpectra(spectra);
            if (fattenedElements.TryGetValue(AtomicNumber.Manganese, out ISpectrum manganeseIgnoreIfFailure))
            {
                const double experimentalConfiguration = 1;
                // The manganese K energy is scaled by 1/1000 to the kV unit VoltageKv.Create
                // takes; the fit searches around this position with unit side widths.
                var theoreticalPkPosition = VoltageKv.Create(ManganeseElement.Energy.K.DefaultValue / 1000.0);

                PeakFitter.FindPeakLocation(
                    manganeseIgnoreIfFailure, theoreticalPkPosition, out VoltageKv manganesePeakLocation, out double manganeseSigmaOut, out double manganesePkR2, lowEnergySideWidth: experimentalConfiguration, highEnergySideWidth: experimentalConfiguration);
                // A fit at or below the threshold leaves every spectrum as the spread model
                // produced it.
                if (manganesePkR2 > MinimumAcceptableR2Error)
                {
                    var mnResolution = EdsDetectorResolutionTheoretical.GetFwHm(manganesePeakLocation.Value);
                    foreach (var elementSpectrumPair in fattenedElements)
                    {
                        (elementSpectrumPair.Value as Spectrum)?.OverwriteMnResolution(mnResolution);
                    }
                }
            }

            return fattenedElements;
        }

        /// <summary>
        /// Mutates lowEnergyModified and highEnergyModified with each relocation. Returns the
        /// alignment used for the best-scoring resample, not the last one tried. If relocation
        /// fails, it returns the best alignment found so far, or null before any.
        /// </summary>
        private static WholeSpectrumPeakPositionAlignment RefineEnergyAlignmentAfterInitialCorrection(
            IDictionary<AtomicNumber, ISpectrum> referenceElements,
            SpectrumPeakLocation lowEnergyModified, SpectrumPeakLocation highEnergyModified,
            IPeakAlignmentResampler spectrumResampler,
            SortedDictionary<double, SpectrumPeakLocation> allPeaks,
            ref Dictionary<VoltageKv, VoltageEv> observedDeltaAtAllPeaks, out VoltageEv bestErrorOnLowPeak, out VoltageEv bestErrorOnHighPeak)
        {
            // Convergence needs both peak errors below 1E-5 eV; otherwise the loop stops after 100
            // passes.
            var thresholdInEvForConvergence = VoltageEv.Create(1E-5);
            // Despite the name, the score is the sum of the absolute low and high errors in eV,
            // not a squared value.
            var bestErrorSquared = double.MaxValue;
            WholeSpectrumPeakPositionAlignment bestAlignment = null;
            bestErrorOnLowPeak = bestErrorOnHighPeak = null;
            // Seeds the loop with a two-point fit from the peaks' current element and sum-spectrum
            // positions.
            var energyAlignment = ComputeEnergyPeakPositionOffsetAndGain(lowEnergyModified, highEnergyModified);
            var allEnergyAlignments = new List<WholeSpectrumPeakPositionAlignment>() { energyAlignment };
            for (var i = 0; i < 100; i++)
            {
                var resampledUnknown = spectrumResampler.ResampleSpectraUsingAlignment(energyAlignment, referenceElements);
                // Runs before relocating the bounds, so the recorded deviations belong to the
                // alignment used in this pass.
                observedDeltaAtAllPeaks = ComputeTheApparentElementPositionsAfterPositionModification(lowEnergyModified, highEnergyModified,
                    allPeaks, observedDeltaAtAllPeaks, resampledUnknown);

                var refinedLowSucceeded = lowEnergyModified.ComputeElementPeakLocation(resampledUnknown);
                var refinedHighSucceeded = highEnergyModified.ComputeElementPeakLocation(resampledUnknown);
                // A failure stops the search immediately; when nothing was accepted yet, both
                // errors are still null, which is how callers detect an unusable segment.
                if (!refinedLowSucceeded || !refinedHighSucceeded)
                {
                    if (bestAlignment == null)
                    {
                        if (!refinedLowSucceeded)
                        {
                            bestErrorOnLowPeak = null;
                        }

                        if (!refinedHighSucceeded)
                        {
                            bestErrorOnHighPeak = null;
                        }
                    }

                    return bestAlignment;
                }

                // Differences are element position minus sum-spectrum position, converted to eV; a
                // positive value means the resampled reference peak lies above the measured one.
                var deltaHighEnergy = (highEnergyModified.PeakEnergyFromElements.PeakEnergy - highEnergyModified.PeakEnergyFromSumSpectrum.PeakEnergy).ToVoltageEv();
                var deltaLowEnergy = (lowEnergyModified.PeakEnergyFromElements.PeakEnergy - lowEnergyModified.PeakEnergyFromSumSpectrum.PeakEnergy).ToVoltageEv();

                var currentSumError = Math.Abs(deltaLowEnergy.Value) + Math.Abs(deltaHighEnergy.Value);
                // Example: deltas of -0.4 and 0.3 eV score 0.7; a later pass scoring 0.2 replaces
                // it, and a worse pass never replaces it.
                if (currentSumError < bestErrorSquared)
                {
                    bestErrorOnLowPeak = deltaLowEnergy;
                    bestErrorOnHighPeak = deltaHighEnergy;
                    bestErrorSquared = currentSumError;
                    bestAlignment = energyAlignment;
                }

                if (deltaHighEnergy.IsMagnitudeLessThan(thresholdInEvForConvergence) && deltaLowEnergy.IsMagnitudeLessThan(thresholdInEvForConvergence))
                {
                    break;
                }

                energyAlignment = ComputeOffsetandGainForNextIteration(lowEnergyModified, highEnergyModified, energyAlignment, allEnergyAlignments, i, deltaHighEnergy);
            }

            return bestAlignment;
        }

        /// <summary>
        /// The caller must use the returned value, because the reassigned parameter does not change
        /// the caller's variable.
        /// </summary>
        private static WholeSpectrumPeakPositionAlignment ComputeOffsetandGainForNextIteration(SpectrumPeakLocation lowEnergyModified, SpectrumPeakLocation highEnergyModified, WholeSpectrumPeakPositionAlignment energyAlignment, List<WholeSpectrumPeakPositionAlignment> allEnergyAlignments, int i, VoltageEv deltaHighEnergy)
        {
            // (d + d) / 2 equals d, so the offset moves by the high-peak error converted from eV
            // to kV.
            var deltaHighEnergyInKv = ((deltaHighEnergy + deltaHighEnergy).Value / 2.0) / 1000.0; // converts the deltaHighEnergy to an offset change in kV
            var nextGain = energyAlignment.Gain;
            var nextOffset = energyAlignment.Offset + deltaHighEnergyInKv;
            const int moves = 4; // gain is only reconsidered every 4th iteration
            // Iterations 0 to 3 only shift the offset. At 4, 8, 12 and so on, the gain is
            // multiplied by a fresh two-point gain, and that fit's offset replaces the high-peak
            // shift.
            if (i % moves == 0)
            {
                if (i < 4)
                {
                    nextGain = energyAlignment.Gain; // forbid gain changes for the first 4 iterations
                }
                else
                {
                    var computeEnergyPeakPositionOffsetAndGain = ComputeEnergyPeakPositionOffsetAndGain(lowEnergyModified, highEnergyModified);
                    nextGain = energyAlignment.Gain * computeEnergyPeakPositionOffsetAndGain.Gain;
                    nextOffset = energyAlignment.Offset + computeEnergyPeakPositionOffsetAndGain.Offset;
                }
            }

            var updatedAlignment = new WholeSpectrumPeakPositionAlignment(nextOffset, nextGain);
            allEnergyAlignments.Add(updatedAlignment);
            energyAlignment = updatedAlignment;
            return energyAlignment;
        }

        /// <summary>
        /// Recomputes deviations only when the dictionary passed in is non-null; a null input is
        /// returned unchanged, which is how the per-segment path opts out.
        /// </summary>
        private static Dictionary<VoltageKv, VoltageEv> ComputeTheApparentElementPositionsAfterPositionModification(
            SpectrumPeakLocation lowEnergyModified, SpectrumPeakLocation highEnergyModified, SortedDictionary<double, SpectrumPeakLocation> allPeaks,
            Dictionary<VoltageKv, VoltageEv> observedDeltaAtAllPeaks, IDictionary<AtomicNumber, ISpectrum> alignedElementSpectra)
        {
            while (true)
            {
                try
                {
                    if (observedDeltaAtAllPeaks != null)
                    {
                        foreach (var peakLocation in allPeaks.Values)
                        {
                            // Overwrites element positions on every peak in allPeaks, so callers
                            // pass a cloned dictionary.
                            peakLocation.ComputeElementPeakLocation(alignedElementSpectra);
                        }

                        observedDeltaAtAllPeaks = ComputeDeltaEnergyForAllPeaks(allPeaks, lowEnergyModified, highEnergyModified);
                    }
                }
                catch (NullReferenceException)
                {
                    break;
                }
                break;
            }

            return observedDeltaAtAllPeaks;
        }

        /// <summary>
        /// Deep-copies each value so relocation inside the refinement cannot change the caller's
        /// peaks; keys are unchanged.
        /// </summary>
        private static SortedDictionary<double, SpectrumPeakLocation> ClonePeaks(SortedDictionary<double, SpectrumPeakLocation> src)
        {
            var result = new SortedDictionary<double, SpectrumPeakLocation>();
            foreach (var kvp in src)
            {
                result[kvp.Key] = kvp.Value.Copy();
            }
            return result;
        }

        /// <summary>
        /// Fits element energy ≈ offset + gain × sum energy through both peaks. Example: sum 1.0
        /// and 5.0 kV with element 1.1 and 5.3 kV gives gain 4.2/4 = 1.05; the offset is 0.05 from
        /// each peak, so the average is 0.05.
        /// </summary>
        private static WholeSpectrumPeakPositionAlignment ComputeEnergyPeakPositionOffsetAndGain(SpectrumPeakLocation lowEnergyPeak, SpectrumPeakLocation highEnergyPeak)
        {
            try
            {
                var elementalEnergyDelta = highEnergyPeak.PeakEnergyFromElements.PeakEnergy - lowEnergyPeak.PeakEnergyFromElements.PeakEnergy;
                var sumSpectrumEnergyDelta = highEnergyPeak.PeakEnergyFromSumSpectrum.PeakEnergy - lowEnergyPeak.PeakEnergyFromSumSpectrum.PeakEnergy;

                // Equal sum-spectrum energies on both peaks make this a division by zero, giving
                // an infinite or NaN gain rather than an exception.
                var ratioOfElementalSpreadToRawSumSpectrumSpread = (elementalEnergyDelta.Value / sumSpectrumEnergyDelta.Value);

                var offset = (highEnergyPeak.PeakEnergyFromElements.PeakEnergy.Value - ratioOfElementalSpreadToRawSumSpectrumSpread * highEnergyPeak.PeakEnergyFromSumSpectrum.PeakEnergy.Value);
                var lowPeakOffset = lowEnergyPeak.PeakEnergyFromElements.PeakEnergy.Value - ratioOfElementalSpreadToRawSumSpectrumSpread * lowEnergyPeak.PeakEnergyFromSumSpectrum.PeakEnergy.Value;
                return new WholeSpectrumPeakPositionAlignment((offset + lowPeakOffset) / 2, ratioOfElementalSpreadToRawSumSpectrumSpread);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Create a dictionary that can be used to plot the discrepancies in individual element peak detection failures introduced by the "vertical" alignment
        /// with the low energy peaks
        /// </summary>
        /// <param name="allPeaks"></param>
        /// <param name="lowEnergyBounds"></param>
        /// <param name="highEnergyBounds"></param>
        /// <returns></returns>
        public static Dictionary<VoltageKv, VoltageEv> ComputeDeltaEnergyForAllPeaks(
            SortedDictionary<double, SpectrumPeakLocation> allPeaks, SpectrumPeakLocation lowEnergyBounds = null, SpectrumPeakLocation highEnergyBounds = null)
        {
            var result = new Dictionary<VoltageKv, VoltageEv>();
            // Keys are compared with the bounds' sum-spectrum energies. Example: bounds at 1.0 and
            // 5.0 kV keep keys from 0.9 to 5.5 kV; without both bounds, every key is kept.
            foreach (var kvp in allPeaks)
            {
                var x = kvp.Key;
                var kv = VoltageKv.Create(x);

                // we are only going to use the values within the low and highEnergyBounds since they have the most reliable peak location
                // by 10 percent of the range between the two on the low end and 10 percent on the high end of the highest to lowest peaks
                if (lowEnergyBounds != null && highEnergyBounds != null
                    && (x < 0.90 * lowEnergyBounds.PeakEnergyFromSumSpectrum.PeakEnergy.Value || x > highEnergyBounds.PeakEnergyFromSumSpectrum.PeakEnergy.Value * 1.1))
                    continue;

                // Peaks whose element position was never found are left out, so the result can
                // have fewer entries than allPeaks.
                if (kvp.Value.PeakEnergyFromElements != null)
                { 
                    result[kv] = (kvp.Value.PeakEnergyFromElements.PeakEnergy - kvp.Value.PeakEnergyFromSumSpectrum.PeakEnergy).ToVoltageEv();
                }
            }

            return result;
        }

        /// <summary>
        /// Resolved once per type and read only for the manganese K energy.
        /// </summary>
        private static readonly QSElement ManganeseElement = QSPeriodicTable.GetElement(AtomicNumber.Manganese.Value);

        /// <summary>
        /// One adjacent-pair outcome. The indices are positions in peaksToAlign when the pair was
        /// built, and they order the segments in FindCalibrationPerPeakRanges. Deltas and
        /// PiecewiseAlignment are set only when both bounds succeeded.
        /// </summary>
        private sealed class PiecewiseEnergyAlignmentParallelResult
        {
            public VoltageKv LowerBound { get; set; }
            public VoltageKv UpperBound { get; set; }
            public VoltageEv DeltaLowerBound { get; set; }
            public VoltageEv DeltaUpperBound { get; set; }
            public RangeLimitedPeakAlignment PiecewiseAlignment { get; set; }
            public int LowerBoundIndex { get; set; }
            public int UpperBoundIndex { get; set; }
            public bool LowerBoundFailed { get; set; }
            public bool UpperBoundFailed { get; set; }
            /// <summary>
            /// Shows the bounds, whether either side failed, and the segment alignment, which is
            /// null for failed segments.
            /// </summary>
            public override string ToString()
            {
                return $"{LowerBound}-{UpperBound}: {LowerBoundFailed || UpperBoundFailed}, {PiecewiseAlignment}";
            }
        }
    }
}
