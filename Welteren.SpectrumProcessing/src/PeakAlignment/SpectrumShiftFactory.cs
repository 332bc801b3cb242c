/*
 * Builds an EDS detector calibration from measured mineral sum spectra and per-element reference
 * spectra. AlignElementReferencesToMineralStandards is the entry point. It turns each mineral into
 * its theoretical element lines, then runs one background task per line that filters and fits the
 * peak. For each theoretical energy it keeps the best-fitting peak, builds a peak-spread model
 * from those peaks, and hands them to PeakPositionFactory for a global and then a per-range
 * alignment. BestPeaksAcrossAllMinerals and the three deviation maps are instance state written
 * during that call, so FindApproximatePeakSpreadModel and callers reading those properties depend
 * on AlignElementReferencesToMineralStandards having run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.EdsCalibration;
using Welteren.BasicTypes.EdsCalibration.PeakAlignment;
using Nano.Math.CurveFitting;
using Welteren.Report.Types.StronglyTypedInteger;
using Welteren.SpectrumProcessing.PeakPositions;
using Welteren.SpectrumProcessing.Types;
using Welteren.Utils.Common;
using Welteren.Utils.Common.QSUtils;

namespace Welteren.SpectrumProcessing.PeakAlignment
{
  /// <summary>
  /// Holds the fit collaborators and beam voltage given at construction plus the results of the
  /// last alignment run; each call to AlignElementReferencesToMineralStandards overwrites the
  /// result properties.
  /// </summary>
  public class SpectrumShiftFactory
  {
    /// <summary>
    /// Together with the two properties below it defines which L lines are fitted;
    /// ComputePositionOfPeak accepts L lines strictly above this element.
    /// </summary>
    public AtomicNumber AllowPeakFitOnLAboveElement { get; private set; } = AtomicNumber.Barium;

    /// <summary>
    /// L lines of elements strictly above this one are rejected unless they are also above
    /// AllowPeakFitOnLAboveElement, which leaves a lower accepted band up to and including this
    /// element.
    /// </summary>
    public AtomicNumber AllowPeakFitOnLBelowElement { get; private set; } =
      AtomicNumber.Create(30);

    /// <summary>
    /// L lines below this element are always rejected, before the other L checks apply.
    /// </summary>
    public AtomicNumber MinimumElementForFitOnL { get; private set; } = AtomicNumber.Create(28);

    /// <summary>
    /// The lowest element whose K line may be fitted depends on the configured detector: one exact
    /// detector string lowers the limit from oxygen to carbon, and any other value, including a
    /// differently spelled one, uses oxygen.
    /// </summary>
    public AtomicNumber GetMinimumElementForFitOnK(ISemConfiguration semConfiguration)
    {
      return semConfiguration.XrayDetector == "XFlash 7 Series"
               ? AtomicNumber.Carbon
               : AtomicNumber.Oxygen;
    }

    public VoltageKv BeamVoltage { get; }
    public IPeakFit PeakFitter { get; }
    public ICurveFitFactory CurveFitFactory { get; }
    public IPeakAlignmentResampler SpectrumResampler { get; }
    /// <summary>
    /// Keyed by the theoretical peak energy in kV, so two minerals that share a line compete for
    /// one slot; filled by VoteForBestElementsAmongMineralCandidates.
    /// </summary>
    public SortedDictionary<double, SpectrumPeakLocation> BestPeaksAcrossAllMinerals { get; private set; }
    public SortedDictionary<VoltageKv, VoltageEv> ObservedElementDeviationsDuringGlobalEstimation { get; private set; }
    public SortedDictionary<VoltageKv, VoltageEv> ObservedElementDeviationsDuringLocalRefinement { get; private set; }
    public SortedDictionary<VoltageKv, VoltageEv> ObservedElementDeviationBeforeCalibration { get; private set; }
    public bool AllowPeakFitOnM { get; }
    /// <summary>
    /// Fits whose R2Error falls below this value are rejected, so a higher value here means a
    /// stricter filter; a higher R2Error counts as the better fit.
    /// </summary>
    private double MinimumAcceptableR2Error { get; set; }

    /// <summary>
    /// Only set once FindApproximatePeakSpreadModel has run with a non-empty peak set; until then
    /// it is null.
    /// </summary>
    public List<SinglePeakSpread> PeakSpreadObservationsFromElementsAndMinerals { get; private set; }

    public SpectrumShiftFactory(
      IPeakFit peakFitter,
      VoltageKv beamVoltage,
      ICurveFitFactory curveFitFactory,
      IPeakAlignmentResampler spectrumResampler)
    {
      PeakFitter = peakFitter;
      BeamVoltage = beamVoltage;
      CurveFitFactory = curveFitFactory;
      SpectrumResampler = spectrumResampler;

      // Read once per instance, so a config change is only seen by factories created afterwards.
      MinimumAcceptableR2Error = LoadR2FromAppConfig();
    }

    #region Critical Config Parameters
    /// <summary>
    /// Returns the configured threshold, defaulting to 0.80; values outside (0, 1] are replaced by
    /// that default, e.g. 1.5 or 0 gives 0.80 while 1.0 is kept.
    /// </summary>
    private static double LoadR2FromAppConfig()
    {
      var r = ConfigurationParameterParser.GetDouble("SpectrumShift.MinimumAcceptableR2Error", 0.80);
      if ((r <= 0) || (r > 1))
        r = 0.80;
      return r;
    }
    #endregion

    /// <summary>
    /// Fits a peak-spread model from the selected mineral peaks and the reference elements, also
    /// publishing the individual spread observations used to fit it. Returns null when there are no
    /// peaks.
    /// </summary>
    private IEdsSpectrumPeakSpreadModel FindApproximatePeakSpreadModel(
      IDictionary<AtomicNumber, ISpectrum> referenceElements)
    {
      // BestPeaksAcrossAllMinerals must already be set; calling this before
      // AlignElementReferencesToMineralStandards dereferences null.
      if (!BestPeaksAcrossAllMinerals.Any()) return null;

      var peakSpreadModelFactory = new EdsPeakSpreadModelFactory(BestPeaksAcrossAllMinerals.Values,
                                                                 referenceElements,
                                                                 PeakFitter,
                                                                 CurveFitFactory,
                                                                 MinimumAcceptableR2Error);

      PeakSpreadObservationsFromElementsAndMinerals =
        peakSpreadModelFactory.PeakSpreadObservationsFromElementsAndMinerals;

      return peakSpreadModelFactory.ModelledPeakSpread;
    }

    /// <summary>
    /// Returns null when fewer than two usable peaks survive filtering or no spread model can be
    /// built; otherwise it returns the alignment function, the spread model and metadata describing
    /// which peaks and deviations were used.
    /// </summary>
    public IEdsDetectorCalibration
      AlignElementReferencesToMineralStandards(ISemConfiguration semConfiguration,
                                               IReadOnlyList<MineralSpectrumChemistry> mineralSpectra,
                                               IDictionary<AtomicNumber, ISpectrum> referenceElements)
    {
      BestPeaksAcrossAllMinerals =
        ComputePeakLocations(semConfiguration, mineralSpectra, referenceElements);

      // At least two peak energies are required before any deviation or alignment is computed.
      if (BestPeaksAcrossAllMinerals.Count < 2)
        return null;

      ObservedElementDeviationBeforeCalibration =
        new SortedDictionary<VoltageKv, VoltageEv>(
          PeakPositionFactory.ComputeDeltaEnergyForAllPeaks(BestPeaksAcrossAllMinerals));

      // Depends on BestPeaksAcrossAllMinerals assigned above.
      var modelledPeakSpread = FindApproximatePeakSpreadModel(referenceElements);
      if (modelledPeakSpread == null)
        return null;

      // The same R2 threshold used for peak selection is passed on, so the global and local fits
      // apply the same acceptance limit.
      var peakPositionFactory = new PeakPositionFactory(PeakFitter,
                                                        SpectrumResampler,
                                                        MinimumAcceptableR2Error);
      // The global whole-spectrum alignment is computed first and then fed into the per-range fit
      // as its starting point.
      var globalWholeSpectrumPeakPositionAlignment =
        peakPositionFactory.FindGlobalWholeSpectrumPeakPositionAlignment(BestPeaksAcrossAllMinerals,
                                                                         referenceElements);

      MultiPeakAlignment peakAlignmentFunction;
      try
      {
        peakAlignmentFunction =
          peakPositionFactory.FindCalibrationPerPeakRanges(BestPeaksAcrossAllMinerals,
                                                           modelledPeakSpread,
                                                           referenceElements,
                                                           globalWholeSpectrumPeakPositionAlignment);
      }
      catch (ArithmeticException)
      {
        // Arithmetic failures from the per-range fit are rethrown unchanged, so they reach the
        // caller instead of yielding a null calibration.
        throw;
      }

      // These deviation maps are only valid after FindCalibrationPerPeakRanges has run on the same
      // factory, which is why they are copied here rather than earlier.
      ObservedElementDeviationsDuringGlobalEstimation =
        peakPositionFactory.ObservedElementDeviationsDuringGlobalEstimation;
      ObservedElementDeviationsDuringLocalRefinement =
        peakPositionFactory.ObservedElementDeviationsDuringLocalRefinement;

      var mnFwhm = modelledPeakSpread.MnFwhm;

      // The metadata stores plain double keys and values: peaks as JSON keyed by theoretical
      // energy, and each deviation map keyed by the kV value with its eV deviation.
      var peaksUsedForCalibration = BestPeaksAcrossAllMinerals.ToDictionary(x => x.Key, x => x.Value.ToJson());
      var selectedPeaks = ObservedElementDeviationsDuringGlobalEstimation.ToDictionary(d => d.Key.Value,
                                                                                       d =>
                                                                                       d.Value
                                                                                         .Value);
      var refinedPeaks = ObservedElementDeviationsDuringLocalRefinement.ToDictionary(d => d.Key.Value,
                                                                                     d =>
                                                                                     d.Value
                                                                                       .Value);
      // Uses the deviations measured before any alignment, so the metadata can compare
      // pre-calibration offsets with the global and local ones.
      var calibratedPeaks =
        ObservedElementDeviationBeforeCalibration.ToDictionary(d => d.Key.Value,
                                                               d =>
                                                               d.Value.Value);
      var edsCalibrationMetadata = new
        EdsCalibrationMetadata(peaksUsedForCalibration, selectedPeaks, refinedPeaks, calibratedPeaks, mnFwhm);
      var edsDetectorCalibration =
        new EdsDetectorCalibration(peakAlignmentFunction, modelledPeakSpread, edsCalibrationMetadata);
      return edsDetectorCalibration;
    }

    /// <summary>
    /// Writes the EMS-format text of every mineral spectrum into generated C# source for a test
    /// class exposing them through AllSpectra, and saves it to a fixed file path, overwriting any
    /// existing file.
    /// </summary>
    private static void DumpSpectraIntoNewUnitTestClass(
      IReadOnlyList<MineralSpectrumChemistry> mineralSpectra)
    {
      var spectrumSrc = new StringBuilder(65535);

      spectrumSrc.Append(
        "using System.Collections.Generic;\r\n" +
        "\r\n" +
        "namespace Nano.SpectrumProcessing.Test.nunit\r\n" +
        "{\r\n" +
        "    public class SumSpectrumNew : ISumSpectraFromMeasurements\r\n" +
        "    {" +
        "\r\n" +
        "#region EMS spectra\r\n\r\n");

      // k counts only the spectra actually written, so the constant names s0, s1, … stay
      // contiguous and the array built below references exactly those constants.
      var k = 0;
      foreach (var minSpectrumChem in mineralSpectra)
      {
        var name = minSpectrumChem.Name;
        // Mineral spectra that are not EmsSpectrum instances, or yield no EMS text, are skipped
        // without using up a constant name.
        var emsSpectrum = (minSpectrumChem.MineralSpectrum as EmsSpectrum)?.GetSpectrumAsEmsFormat() ?? null;
        if (emsSpectrum == null)
          continue;
        spectrumSrc.AppendLine($"        private const string s{k++} = @\"");
        spectrumSrc.Append(emsSpectrum);
        spectrumSrc.AppendLine("\";");
      }

      spectrumSrc.Append(
        "\r\n" +
        "#endregion\r\n" +
        "        private static readonly string[] _allSpectra = new[]\r\n" +
        "        {\r\n");

      // Emits one array entry per written constant, in the same order they were declared.
      for (var kk = 0; kk < k; kk++)
        spectrumSrc.AppendLine($"            s{kk},");

      spectrumSrc.Append(
        "        };\r\n" +
        "\r\n" +
        "        public IEnumerable<string> AllSpectra => _allSpectra;\r\n" +
        "    };\r\n" +
        "\r\n" +
        "}\r\n");

      System.IO.File.WriteAllText(@"c:\temp\SumSpectrumFaul.cs",
                                  spectrumSrc.ToString());

    }

    /// <summary>
    /// Expands each mineral into its theoretical element lines at the current beam voltage, then
    /// selects and votes on measured peaks across all minerals.
    /// </summary>
    private SortedDictionary<double, SpectrumPeakLocation> ComputePeakLocations(
      ISemConfiguration semCOnfiguration,
      IReadOnlyList<MineralSpectrumChemistry> mineralSpectra,
      IDictionary<AtomicNumber, ISpectrum> referenceElements)
    {
      // A mineral spectrum without an Mn FWHM value is passed on with 0 kV, because
      // GetValueOrDefault substitutes the default.
      var allPeaksFromMeasuredMinerals =
        mineralSpectra.Select(mineral => new TheoreticalElementLinesForMineral(BeamVoltage,
                                                                               mineral,
                                                                               StronglyTypedDouble<VoltageKv>
                                                                                 .Create(mineral
                                                                                            .MineralSpectrum
                                                                                            .MnFWHMKv
                                                                                            .GetValueOrDefault())))
                      .ToList();

      return GetAvailablePeaksByEnergy(semCOnfiguration, allPeaksFromMeasuredMinerals, referenceElements);
    }


    /// <summary>
    /// Wraps one peak evaluation in Task.Run so that GetAvailablePeaksByEnergy can fit all peaks of
    /// all minerals concurrently; all tasks read the same referenceElements dictionary.
    /// </summary>
    private Task<Tuple<double, SpectrumPeakLocation>> ComputePositionOfPeakAsync(
      ISemConfiguration semConfiguration,
      TheoreticalElementLinesForMineral allPeaksInCurrentMineral,
      int peakIndexInCurrentMineral,
      IDictionary<AtomicNumber, ISpectrum> referenceElements)
    {
      return Task.Run(() => ComputePositionOfPeak(semConfiguration,
                                                  allPeaksInCurrentMineral,
                                                  peakIndexInCurrentMineral,
                                                  referenceElements));
    }

    /// <summary>
    /// Returns null whenever the peak is rejected; otherwise returns the theoretical energy paired
    /// with the fitted peak location. The cheap line-type and spacing checks come before
    /// constructing SpectrumPeakLocation, so rejected peaks are never fitted.
    /// </summary>
    private Tuple<double, SpectrumPeakLocation> ComputePositionOfPeak(
      ISemConfiguration semConfiguration,
      TheoreticalElementLinesForMineral allPeaksInCurrentMineral,
      int peakIndexInCurrentMineral,
      IDictionary<AtomicNumber, ISpectrum> referenceElements)
    {
      // Missing Mn FWHM becomes 0 kV here, which is then used for the peak-spacing check.
      var mnFwhmKv = allPeaksInCurrentMineral.Mineral.MineralSpectrum.MnFWHMKv.GetValueOrDefault();
      var theoreticalPeak = allPeaksInCurrentMineral.AllMineralPeaks[peakIndexInCurrentMineral];
      if (theoreticalPeak == null)
        return null;

      if (theoreticalPeak.PeakEnergy == null)
        return null;

      if (theoreticalPeak.PeakEnergy.IsNaN)
        return null;

      // M lines pass only when AllowPeakFitOnM is true.
      if (theoreticalPeak.Line == QSElement.XrayEnergy.ElementLine.M)
      {
        if (!AllowPeakFitOnM)
          return null;
      }
      else if (theoreticalPeak.Line == QSElement.XrayEnergy.ElementLine.L)
      {
        // With the defaults this accepts L lines for elements 28 to 30 and above barium, e.g. zinc
        // (30) and lead (82) pass, while nickel below 28 and tin (50) are rejected.
        var lineInRange = theoreticalPeak.AtomicNumber > AllowPeakFitOnLAboveElement;
        var lineTooLow = theoreticalPeak.AtomicNumber < MinimumElementForFitOnL;
        var lineInElectronRefract = theoreticalPeak.AtomicNumber > AllowPeakFitOnLBelowElement;
        if (lineTooLow)
          return null;
        if (!lineInRange)
          if (lineInElectronRefract)
            return null;
      }
      else if (theoreticalPeak.Line == QSElement.XrayEnergy.ElementLine.K)
      {
        if (theoreticalPeak.AtomicNumber < GetMinimumElementForFitOnK(semConfiguration)) // For 7-series
          return null;
      }

      // A peak that overlaps a neighbour within detector resolution is dropped, because its
      // position could not be separated from the other line.
      if (IsThisPeakTooCloseToAnotherPeakInThisSumSpectrum(allPeaksInCurrentMineral.AllMineralPeaks,
                                                           peakIndexInCurrentMineral,
                                                           mnFwhmKv))
      {
        return null;
      }

      // Creating this object performs the fit on the mineral sum spectrum; a null energy means the
      // fit produced nothing usable.
      var mineralAndLinePeak = new SpectrumPeakLocation(BeamVoltage, PeakFitter,
                                                        allPeaksInCurrentMineral, theoreticalPeak);

      if (mineralAndLinePeak.PeakEnergyFromSumSpectrum == null)
        return null;

      // The sum-spectrum fit is tested against the threshold before the reference-element location
      // is computed, so that second step only runs for good fits.
      if (mineralAndLinePeak.PeakEnergyFromSumSpectrum.R2Error < MinimumAcceptableR2Error)
        return null;

      if (!mineralAndLinePeak.ComputeElementPeakLocation(referenceElements))
        return null;

      // The theoretical energy, not the fitted one, becomes the key, so the same line from
      // different minerals collides in the vote.
      var energyKv = theoreticalPeak.PeakEnergy.Value;
      return Tuple.Create(energyKv, mineralAndLinePeak);
    }

    /// <summary>
    /// Starts every peak task before waiting on any, then keeps only the tasks that completed and
    /// returned a peak.
    /// </summary>
    private SortedDictionary<double, SpectrumPeakLocation> GetAvailablePeaksByEnergy(
      ISemConfiguration semConfiguration,
      IEnumerable<TheoreticalElementLinesForMineral> allPeaksFromMeasuredMinerals,
      IDictionary<AtomicNumber, ISpectrum> referenceElements)
    {
      var analysisRowsTasks = new List<Task<Tuple<double, SpectrumPeakLocation>>>();
      foreach (var allPeaksInCurrentMineral in allPeaksFromMeasuredMinerals)
      {
        for (var peakIndexInCurrentMineral = 0;
              peakIndexInCurrentMineral < allPeaksInCurrentMineral.AllMineralPeaks.Count;
              peakIndexInCurrentMineral++)
        {
          // Tasks are added in mineral order and then peak order, and this order is preserved into
          // the vote.
          var task = ComputePositionOfPeakAsync(semConfiguration,
                                                allPeaksInCurrentMineral,
                                                peakIndexInCurrentMineral,
                                                referenceElements);
          analysisRowsTasks.Add(task);
        }
      }

      var analysisRows = analysisRowsTasks.ToArray();
      // A task that throws is skipped below rather than failing the whole calibration.
      try
      {
        Task.WaitAll(analysisRows);
      }
      catch (AggregateException)
      {
      }

      // Faulted or cancelled tasks are excluded by status before Result is read, since reading
      // Result on them would throw again.
      var individualResults =
        analysisRows.Where(t => t.Status == TaskStatus.RanToCompletion).Select(t => t.Result)
                    .Where(o => o != null)
                    .ToArray();

      return VoteForBestElementsAmongMineralCandidates(individualResults);
    }

    /// <summary>
    /// Collapses candidates sharing a theoretical energy into one entry per energy, ordered by
    /// energy.
    /// </summary>
    private static SortedDictionary<double, SpectrumPeakLocation> VoteForBestElementsAmongMineralCandidates(
      Tuple<double, SpectrumPeakLocation>[] individualResults)
    {
      var mineralAndLinePeaks =
        new SortedDictionary<double, SpectrumPeakLocation>();
      // Processed in task order, so when two fits have equal R2Error the later mineral's peak
      // replaces the earlier one.
      foreach (var tuple in individualResults)
      {
        var energyKv = tuple.Item1;
        var mineralAndLinePeak = tuple.Item2;
        SpectrumPeakLocation item;
        // Keys are exact double energies, so only identical theoretical energies compete.
        if (mineralAndLinePeaks.TryGetValue(energyKv, out item))
        {
          // Existing key

          // Keep the existing peak only if its fit is strictly better than the current one.
          var r2 = item.PeakEnergyFromSumSpectrum.R2Error;
          var worse = mineralAndLinePeak.PeakEnergyFromSumSpectrum.R2Error < r2;
          if (worse)
            continue;
        }

        mineralAndLinePeaks[energyKv] =
          mineralAndLinePeak;
      }

      return mineralAndLinePeaks;
    }

    /// <summary>
    /// Assumes the peaks are ordered by ascending energy: it compares the energy gap to the lower
    /// and upper neighbours against the detector resolution at this peak. For example, with a
    /// resolution of 0.1 kV, a peak at 1.50 kV next to one at 1.45 kV counts as too close.
    /// </summary>
    private static bool IsThisPeakTooCloseToAnotherPeakInThisSumSpectrum(
      IReadOnlyList<SelectedPeak> allMineralPeaks,
      int i,
      double mnFwhmKv)
    {
      var peak = allMineralPeaks[i];
      // The allowed spacing grows with peak energy and is scaled from the spectrum's Mn FWHM.
      var peakSpacingForDetector =
        EdsDetectorResolutionTheoretical.GetDetectorResolutionFromMnFwmKv(peak.PeakEnergy,
                                                                          StronglyTypedDouble<VoltageKv>.Create(
                                                                                                                mnFwhmKv));

      // The first peak has no lower neighbour, so only the upper gap is checked for it.
      if (i > 0)
      {
        var nextPeak = allMineralPeaks[i - 1];
        if ((peak.PeakEnergy - nextPeak.PeakEnergy) < peakSpacingForDetector)
          return true;
      }

      if (i < (allMineralPeaks.Count - 1))
      {
        var nextPeak = allMineralPeaks[i + 1];
        // When carbon is directly followed by calcium, the spacing is measured to the peak after
        // calcium instead; if calcium is the last peak, the check still uses calcium.
        if ((peak.AtomicNumber == AtomicNumber.Carbon) &&
            (nextPeak.AtomicNumber == AtomicNumber.Calcium))
        {
          // No estimate of real calcium peak
          if (i < (allMineralPeaks.Count - 2))
            nextPeak = allMineralPeaks[i + 2];
        }

        // The last peak has no upper neighbour, so this branch is skipped for it and only the
        // lower gap applies.
        if ((nextPeak.PeakEnergy - peak.PeakEnergy) < peakSpacingForDetector)
          return true;
      }

      return false;
    }
  }
}
