/*
 * Accumulates spectra per key into score-binned sums, then reduces each key to one sum spectrum
 * that leaves out the bins before a count-based cutoff. AddSpectrumToSum writes only to the
 * calling thread's own dictionary. Reading SumSpectraPerMineral merges every thread's dictionary
 * into newly created spectra, finds the first bin where cumulative counts reach
 * PassingPercentageForSum of the total, and sums that bin and all later ones.
 * CombineMultipleResults merges two instances key by key using those cutoffs. After Dispose the
 * store is null and any further add or read throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Hardware;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.Histograms;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.QSUtils;

namespace Welteren.SpectrumProcessing.Types
{
	/// <typeparam name="T"></typeparam>
	public sealed class SumSpectrumPerPhase<T> : IDisposable
	{
        /// <summary>
        /// One dictionary per thread from key to an array with one slot per histogram bin;
        /// trackAllValues is true so Values can later list every thread's dictionary.
        /// </summary>
        private ThreadLocal<Dictionary<T, EmsSpectrum[]>> _sumSpectraPerCompositionalRangeThreadLocal;
        /// <summary>
        /// Share of a key's total counts that the cumulative sum must reach to fix the cutoff bin;
        /// it defaults to one half, and because the cutoff is recomputed on every read, changing it
        /// after adding still takes effect.
        /// </summary>
        public Percentage PassingPercentageForSum { get; set; } = Percentage.Create(0.5);
        private readonly ISemConfiguration _configuration;
		private readonly double edsDetectorTakeoffAngle;
		private readonly HistogramNonLinear _histogramLookup;

		public SumSpectrumPerPhase(ISemConfiguration configuration, double minScore, double maxScore, int numBins)
		{
			_sumSpectraPerCompositionalRangeThreadLocal = new ThreadLocal<Dictionary<T, EmsSpectrum[]>>(true);
            // copy the config.
            _configuration = new SystemConfiguration(
	            DeviceNameMangler.GetSemName(configuration.SemType),
	            DeviceNameMangler.GetXrayDetectorName(configuration.XrayDetector),
	            configuration.BeamVoltageKV);

            // The takeoff angle depends only on the SEM type and is stamped onto every spectrum
            // that CreateSpectrumCopy builds.
            edsDetectorTakeoffAngle = EdsGeometry.GetXrayDetectorAngleBackup(configuration.SemType);
            // One bin layout shared by every key's array: its X length sets the array size and its
            // X values are reported as cutoffs.
            _histogramLookup = HistogramFactory.CreateNonLinearlySpacedBinHistogram(minScore, maxScore, numBins);
        }

		public void Dispose()
		{
			_sumSpectraPerCompositionalRangeThreadLocal?.Dispose();
			_sumSpectraPerCompositionalRangeThreadLocal = null;
		}

        public void AddSpectrumToSum(T key, ISpectrum spectrum, double score, string spectrumDescription = null)
        {
	        // The dictionary belongs to the calling thread, so no locking is done here; a key's
	        // array is created the first time that key is seen on this thread.
	        var sumSpectra = SumSpectrumPerCompositionalRangeThreadLocal;
	        if (!sumSpectra.TryGetValue(key, out EmsSpectrum[] spectraArray))
	        {
		        spectraArray = sumSpectra[key] = CreateSpectrumArray();
	        }

	        // The first spectrum in a bin becomes a new EmsSpectrum carrying this instance's
	        // configuration; later ones in that bin are added into it.
	        var bin = _histogramLookup.GetBin(score);
	        if (spectraArray[bin] == null)
	        {
		        spectraArray[bin] = CreateSpectrumCopy(spectrum, spectrumDescription);
            }
	        else
	        {
		        spectraArray[bin].Add(spectrum);
	        }
        }

        /// <summary>
        /// Every read recomputes all sums from the thread stores and keeps only the spectra,
        /// dropping the cutoff values.
        /// </summary>
        public Dictionary<T, EmsSpectrum> SumSpectraPerMineral => SumSpectraPerMineralWithCorrelation.ToDictionary(o => o.Key, o => o.Value.Item1);

        /// <summary>
        /// Pairs each key's sum spectrum with the histogram X value at its cutoff bin.
        /// </summary>
        private Dictionary<T, Tuple<EmsSpectrum,double>> SumSpectraPerMineralWithCorrelation
        {
	        get
	        {
		        var combinedDictionary = CollapseThreadLocalSpectraIntoSingleDictionary();
		        var result = new Dictionary<T, Tuple<EmsSpectrum, double>>();
		        foreach (var pair in combinedDictionary)
		        {
			        var spectrumAndCompositionalCutoff = CalculateSumSpectrumFromRank(pair.Value);
			        if (spectrumAndCompositionalCutoff != null)
			        {
				        result.Add(pair.Key, spectrumAndCompositionalCutoff);
			        }
		        }

		        return result;
	        }
        }

		/// <summary>
		/// A key found in only one instance keeps that instance's spectrum. A key found in both
		/// keeps the primary spectrum and adds the secondary one into it only when the secondary
		/// cutoff is at least the primary's. Example: cutoffs 0.4 primary and 0.6 secondary are
		/// added together; 0.6 primary and 0.4 secondary keep the primary alone.
		/// </summary>
		public static IReadOnlyDictionary<T, EmsSpectrum> CombineMultipleResults(SumSpectrumPerPhase<T> primaryResult, SumSpectrumPerPhase<T> secondaryResult)
        {
	        // only works for ranked spectra, because the corelations for the fullKey won't work.
	        Dictionary<T, Tuple<EmsSpectrum, double>> localSpectraPerMineral = primaryResult.SumSpectraPerMineralWithCorrelation.ToDictionary();
	        Dictionary<T, Tuple<EmsSpectrum, double>> previousSpectraPerMineral = secondaryResult.SumSpectraPerMineralWithCorrelation.ToDictionary();
	        var combinedSpectra = new Dictionary<T, EmsSpectrum>();

	        foreach (var uniqueFullKey in localSpectraPerMineral.Keys.Concat(previousSpectraPerMineral.Keys).Distinct())
	        {
		        EmsSpectrum thisMineralSumSpectrum = null;

		        bool tryLocal = localSpectraPerMineral.TryGetValue(uniqueFullKey, out var localSpectrumAndCrrelation);
		        bool tryPrev = previousSpectraPerMineral.TryGetValue(uniqueFullKey, out var previousSpectrumAndCrrelation);
		        if (tryLocal && tryPrev)
		        {
			        var localCutoff = localSpectrumAndCrrelation.Item2;
			        var previousCutoff = previousSpectrumAndCrrelation.Item2;
			        thisMineralSumSpectrum = localSpectrumAndCrrelation.Item1;
			        if (previousCutoff >= localCutoff)
			        {
				        // Adds in place into the primary spectrum object produced by this read of
				        // the primary instance.
				        thisMineralSumSpectrum.Add(previousSpectrumAndCrrelation.Item1);
			        }
		        }
		        else if (tryLocal)
		        {
			        thisMineralSumSpectrum = localSpectrumAndCrrelation.Item1;
		        }
		        else if (tryPrev)
		        {
			        thisMineralSumSpectrum = previousSpectrumAndCrrelation.Item1;
		        }
		        else
		        {
			        throw new NotImplementedException("code is wrong");
		        }

		        if (thisMineralSumSpectrum== null)
		        {
			        throw new ArgumentNullException("thisMineralSumSpectrum", "Should not be null");
		        }

		        combinedSpectra[uniqueFullKey] = thisMineralSumSpectrum;
	        }
	        return combinedSpectra;
        }

        /// <summary>
        /// One slot per histogram X entry; slots stay null until a spectrum lands in that bin.
        /// </summary>
        private EmsSpectrum[] CreateSpectrumArray()
		{
			return new EmsSpectrum[_histogramLookup.X.Length];
		}

		private EmsSpectrum CreateSpectrumCopy(ISpectrum spectrum, string spectrumDescription = null)
		{
			// An explicit description wins; otherwise an EmsSpectrum input supplies its own, and
			// any other ISpectrum leaves it null.
			if (spectrum is EmsSpectrum ems && spectrumDescription == null)
			{
				spectrumDescription = ems.Description;
			}

			// The initializer sets the acquisition system, detector angle and detector values from
			// this instance, replacing whatever the constructor assigned to them.
			var result = new EmsSpectrum(spectrum, 0d, description:spectrumDescription)
			{
				AcquisitionSystem = _configuration.SemType,
				DetectorAngle = edsDetectorTakeoffAngle,
				EdsDetectorValue = _configuration.XrayDetector,
				RtDet = _configuration.XrayDetector
			};
			return result;
		}

		private Dictionary<T, EmsSpectrum[]> SumSpectrumPerCompositionalRangeThreadLocal
		{
			get
			{
				// Creates this thread's dictionary lazily on first use.
				if (!_sumSpectraPerCompositionalRangeThreadLocal.IsValueCreated)
				{
					_sumSpectraPerCompositionalRangeThreadLocal.Value = new Dictionary<T, EmsSpectrum[]>();
				}

				return _sumSpectraPerCompositionalRangeThreadLocal.Value;
			}
		}
		/// <summary>
		/// This function removes outlier spectra.
		/// </summary>
		private Tuple<EmsSpectrum, double> CalculateSumSpectrumFromRank(EmsSpectrum[] sumSpectra)
		{
			// Empty bins count as zero.
			long[] totalCountsPerQuality = sumSpectra.Select(o => o?.TotalCounts ?? 0).ToArray();
			// sum the total counts of all the spectra starting from the best.
			long[] cumulativeTotalCountsPerQuality = totalCountsPerQuality.SelectWithIndex((o, i) => totalCountsPerQuality.Take(i + 1).Sum()).ToArray();
			// get the total counts of all spectra.
			long totalCountsCollected = cumulativeTotalCountsPerQuality.Last();

			// Example: bin counts 40, 30, 30 give cumulative 40, 70, 100; at 50% the needed count
			// is 50, so the cutoff is index 1 and bins 1 and 2 (60 counts) are summed.
			var spectrumByScoreCutoffIndex = ComputeCutoffIndex(cumulativeTotalCountsPerQuality, totalCountsCollected, PassingPercentageForSum);
			var sumSpectrum = ComputeSumSpectrumForArray(sumSpectra, spectrumByScoreCutoffIndex);
            // The reported cutoff is the histogram X value at the cutoff index, not a count.
            var spectrumByScoreCutoff = _histogramLookup.X[spectrumByScoreCutoffIndex];
            return Tuple.Create(sumSpectrum, spectrumByScoreCutoff);
        }

        // this is pulled out here for ease of testing
        private static int ComputeCutoffIndex(IList<long> cumulativeTotalCounts, long totalCountsCollected,
	        Percentage passingPercentageForSum)
        {
            // the -1 is so that we won't get an index out of bound error
            long totalCountsNeeded = (long)Math.Round(totalCountsCollected * passingPercentageForSum.Value);
            // Returns the first index whose cumulative count reaches the target. Math.Round uses
            // banker's rounding, so a target of 2.5 becomes 2.
            for (int i = 0; i < cumulativeTotalCounts.Count; i++)
            {
	            if (cumulativeTotalCounts[i] >= totalCountsNeeded)
	            {
					return i;
				}
            }

            // Reached only when the target exceeds the last cumulative value; the last bin alone
            // is then summed.
            return cumulativeTotalCounts.Count - 1;
        }

        private static EmsSpectrum ComputeSumSpectrumForArray(IList<EmsSpectrum> spectraToSum, int offset = 0)
		{
			EmsSpectrum sumSpectrum = null;
			// The first non-null spectrum from the offset onward becomes the accumulator and is
			// changed in place; if every slot is null, null is returned.
			for (int i = offset; i < spectraToSum.Count; i++)
			{
				var spectrumPerRank = spectraToSum[i];
				// null is used because we sparsley populate the array to save memory
				if (spectrumPerRank != null)
				{
					// don't sum zero spectra
					if (sumSpectrum== null)
					{ sumSpectrum = spectrumPerRank; }
					else
					{
						sumSpectrum.Add(spectrumPerRank);
					}
				}
			}

			return sumSpectrum;
		}

		private Dictionary<T, EmsSpectrum[]> CollapseThreadLocalSpectraIntoSingleDictionary()
		{
			var result = new Dictionary<T, EmsSpectrum[]>();

			// Values lists every thread's dictionary because the ThreadLocal tracks all values.
			foreach (Dictionary<T, EmsSpectrum[]> startSumSpectraPerCompositionalRange in _sumSpectraPerCompositionalRangeThreadLocal.Values)
			{
				foreach (var perMineralPerComposition in startSumSpectraPerCompositionalRange)
				{
					if (!result.TryGetValue(perMineralPerComposition.Key, out EmsSpectrum[] spectraArray))
					{
						spectraArray = result[perMineralPerComposition.Key] = CreateSpectrumArray();
					}

                    // Both arrays come from CreateSpectrumArray, so they have the same length.
                    for (int i = 0; i < spectraArray.Length; i++)
                    {
                        EmsSpectrum spectrumToBeAdded = perMineralPerComposition.Value[i];
                        if (spectrumToBeAdded != null)
						{
	                        if (spectraArray[i] == null)
	                        {
		                        // A new spectrum is built for the merged slot, so later Add calls
		                        // go into it rather than into the thread's spectrum.
		                        spectraArray[i] = CreateSpectrumCopy(spectrumToBeAdded);
							}
	                        else
	                        {
		                        spectraArray[i].Add(spectrumToBeAdded);
							}
                        }
                    }
                }
			}

			return result;
		}
	}
}
