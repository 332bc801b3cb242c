/*
 * Turns fitted X-ray peak widths into a model of how Gaussian peak spread changes with energy, for
 * reference element spectra and for measured mineral spectra. Everything runs once, inside the
 * constructor. Each supplied mineral peak is copied and refitted against the reference spectrum of
 * its element. Peaks whose element fit is good enough are kept, and only K lines stay. Each kept
 * peak becomes a SinglePeakSpread that pairs the element sigma with the mineral sigma. A
 * square-root model (or a line for two points) is then fitted to the element sigmas and to the
 * mineral sigmas, and the two models are combined.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Rendario.Applications.SelveLix.Utils;
using Welteren.BasicTypes.EdsCalibration;
using Nano.Math.CurveFitting;
using Welteren.Report.Types.StronglyTypedInteger;
using Welteren.SpectrumProcessing.Types;
using Welteren.Utils.Common;
using Welteren.Utils.Common.QSUtils;

namespace Welteren.SpectrumProcessing.PeakAlignment
{
    public class EdsPeakSpreadModelFactory
    {
        /// <summary>
        /// The assignment order matters: ReferenceElements and RansacIterations must be set before
        /// the two compute calls, and the observations must exist before the model step reads them.
        /// </summary>
        public EdsPeakSpreadModelFactory(IReadOnlyCollection<SpectrumPeakLocation> bestPeaksAcrossAllMinerals, IDictionary<AtomicNumber, ISpectrum> referenceElements, IPeakFit peakFitter, ICurveFitFactory curveFitFactory, double minimumAcceptableR2)
        {
            ReferenceElements = referenceElements;
            PeakFitter = peakFitter;
            CurveFitFactory = curveFitFactory;
            RansacCurveFitFactory = new RansacCurveFitFactory(CurveFitFactory);
            MinimumAcceptableR2 = minimumAcceptableR2;
            RansacIterations = LoadRansacIterationsFromAppConfig();

            PeakSpreadObservationsFromElementsAndMinerals = ComputeGaussianStandardDeviationForReferenceElements(bestPeaksAcrossAllMinerals);
            ModelledPeakSpread = ComputeGaussianBlurTransformForElementsToMinerals();
        }

        public IDictionary<AtomicNumber, ISpectrum> ReferenceElements { get; }

        public IPeakFit PeakFitter { get; }

        public ICurveFitFactory CurveFitFactory { get; }

        public IRansacCurveFitFactory RansacCurveFitFactory { get; }

        /// <summary>
        /// Set once by the constructor, before ModelledPeakSpread is built from it.
        /// </summary>
        public List<SinglePeakSpread> PeakSpreadObservationsFromElementsAndMinerals { get; private set; }

        /// <summary>
        /// Null when either the element model or the mineral model could not be fitted, which
        /// happens with fewer than two usable points.
        /// </summary>
        public IEdsSpectrumPeakSpreadModel ModelledPeakSpread { get; private set; }


        public ICurveFitModel ElementEnergySpreadModel { get; private set; }

        public ICurveFitModel MineralEnergySpreadModel { get; private set; }

        /// <summary>
        /// Always positive, because the config loader replaces zero or negative values.
        /// </summary>
        private int RansacIterations { get; set; }

        // The minimum acceptable number of data points to include in the Ransac sqrt model fitting.
        private int MinimumNumberOfPointsForRansacSqrtModel { get; set; } = 3;

        // The minimum acceptable R squared error of the gaussian fit. Any peaks with R2s lower than this will not be included in the model.
        public double MinimumAcceptableR2 { get; }

        // Only compute spread on K lines?
        public bool ComputeSpreadOnKLinesOnly { get; } = true;
        
        /// <summary>
        /// A missing setting and a setting of zero or less both give the 20000 default.
        /// </summary>
        private static int LoadRansacIterationsFromAppConfig()
        {
            var iterations = ConfigurationParameterParser.GetInt("SpectrumShift.RansacSearchIterations", 20000);
            if (iterations <= 0)
            {
                iterations = 20000;
            }
            return iterations;
        }

        private IEdsSpectrumPeakSpreadModel ComputeGaussianBlurTransformForElementsToMinerals()
        {
            ElementEnergySpreadModel = ComputeElementModel(ReferenceElements);

            // Uses the Measured side of each observation, so y is the mineral sum-spectrum sigma
            // while x is the peak energy found in the element spectrum.
            MineralEnergySpreadModel = FitResultsToSqrtEnergySpread(PeakSpreadObservationsFromElementsAndMinerals, peak=>peak.Measured);

            if ((ElementEnergySpreadModel != null) && (MineralEnergySpreadModel != null))
                return new PolynomialPeakSpreadModel(PeakFitter, PeakSpreadObservationsFromElementsAndMinerals, CurveFitFactory, ElementEnergySpreadModel, MineralEnergySpreadModel);

            return null;
        }

        private ICurveFitModel ComputeElementModel(IDictionary<AtomicNumber, ISpectrum> referenceElements)
        {
            var elementPeakEnergies = new List<double>();
            var elementSigmaStdDevs = new List<double>();
            var elementFitDevs = new List<double>();

            // Ascending atomic number, so the early break at the energy cutoff drops the heavier
            // elements that come after it.
            foreach (var elSpectrum in referenceElements.OrderBy(o=>o.Key.Value))
            {
                var an = elSpectrum.Key;
                var elSpec = elSpectrum.Value;
                // Compute peak energy.
                var elementEnergy = VoltageKv.Create(QSPeriodicTable.GetElement(an.Value).Energy.K.DefaultValue / 1000d);

                // The loop ends at the first element whose K energy exceeds the spectrum's beam
                // energy divided by 1.3; with a 20 keV beam the cutoff is about 15.4 keV.
                if (elementEnergy.Value > elSpec.BeamKeV / 1.3)
                {
                    break;
                }

                VoltageKv peakEnergy;
                VoltageKv gaussianSigma;
                double peakAmplitude;
                double r2Error;
                peakEnergy = PeakFitter.FindPeakLocation(elSpec, elementEnergy, out gaussianSigma, out peakAmplitude, out r2Error, 1.2, 1.2, false);

                // A fit whose r2 equals the minimum is kept here.
                if ((peakEnergy == null) || (r2Error<this.MinimumAcceptableR2))
                    continue;

                elementPeakEnergies.Add(peakEnergy.Value);
                elementSigmaStdDevs.Add(gaussianSigma.Value);
                elementFitDevs.Add(r2Error);
            }
            // The three lists grow together, so index i of each refers to the same element; the r2
            // values serve as weights.
            return FitSqrtModelToObservations(elementPeakEnergies.ToArray(), elementSigmaStdDevs.ToArray(), elementFitDevs.ToArray());
        }

        private List<SinglePeakSpread> ComputeGaussianStandardDeviationForReferenceElements(IReadOnlyCollection<SpectrumPeakLocation> bestPeaksAcrossAllMinerals)
        {
            var peakVariances = ComputePeakVariancesForReferenceElements(bestPeaksAcrossAllMinerals);
            // The comparison is strict, so a peak whose r2 equals the minimum is dropped at this
            // stage.
            var validResults = peakVariances.Where(o => o.PeakEnergyFromElements.R2Error > MinimumAcceptableR2).ToArray();

            return CalculatePeakSpread(validResults, ReferenceElements, ComputeSpreadOnKLinesOnly);
        }
        
        private ICurveFitModel FitResultsToSqrtEnergySpread(List<SinglePeakSpread> peakSpreadObservationsFromElementsAndMinerals, Func<SinglePeakSpread, SinglePeakSpread.EnergyAndSpectrum> energyExtractorFunc)
        {
            double[] x, y, w;
            ConvertToXandYarrays(peakSpreadObservationsFromElementsAndMinerals, energyExtractorFunc, out x, out y, out w);
            return FitSqrtModelToObservations(x, y, w);
        }
        
        // Fit a standard deviation model, using weights of the gaussian fit.
        private ICurveFitModel FitSqrtModelToObservations(double[] x, double[] y, double[] weights)
        {
            // Stretch the weights until the minimum weight is at or below 50%.
            StretchWeightUntilMinimumFallsBelow(weights, 0.5d);

            // Stretching runs first and changes the caller's weight array in place, even when this
            // returns null.
            if (x.Length < 2)
                return null;
            // Two points can only define a straight line, so a degree-1 polynomial is used.
            if (x.Length == 2)
                return CurveFitFactory.ComputePolynomialFitToXY(x, y, 1);
            
            // RANSAC must use at least half of the points and never fewer than three; with 10
            // points that is 5, and with 4 points it is 3.
            var minimumNumberOfROIs = System.Math.Max(x.Length/2, MinimumNumberOfPointsForRansacSqrtModel);
            var spreadModel = RansacCurveFitFactory.ComputeRansacFitSqrt(x, y, RansacIterations,minimumNumberOfROIs, weights);
            return spreadModel;
        }

        // When the weight minimum is below 1, square all of the values until the minimum value is at or below the threshold
        private static void StretchWeightUntilMinimumFallsBelow(IList<double> weights, double minimumThreshold)
        {
            // Weights whose minimum is at least 1 are left unchanged.
            if (weights.Count == 0 || weights.Min() >= 1)
                return;
            // Squaring keeps the order of weights between 0 and 1 and widens the gaps between
            // them; for example, a minimum of 0.9 becomes 0.81, then 0.656, then 0.43 after three
            // passes.
            while (weights.Min() > minimumThreshold)
            {
                for (int i = 0; i < weights.Count; i++)
                {
                    weights[i] *= weights[i];
                }
            }
        }

        /// <summary>
        /// The three arrays follow the collection's enumeration order and have its length; x is the
        /// peak energy, while y and w come from whichever side the extractor picks.
        /// </summary>
        private static void ConvertToXandYarrays(ICollection<SinglePeakSpread> peakSpreadObservationsFromElementsAndMinerals, Func<SinglePeakSpread, SinglePeakSpread.EnergyAndSpectrum> energyExtractorFunc, out double[] x, out double[] y, out double[] w)
        {
            x = new double[peakSpreadObservationsFromElementsAndMinerals.Count];
            y = new double[x.Length];
            w = new double[x.Length];

            var ind = 0;
            foreach (var observation in peakSpreadObservationsFromElementsAndMinerals)
            {
                // Observe the energy.
                var observationEnergy = observation.PeakEnergy;

                // extract the required extractions
                var settings = energyExtractorFunc(observation);
                var observationEnergySpread = settings.StandardDeviation;
                var observationEnergySpreadGaussianR2 = settings.GaussianR2;

                // Add the observations to the matrix
                x[ind] = observationEnergy.Value;
                y[ind] = observationEnergySpread.Value;
                w[ind] = observationEnergySpreadGaussianR2;

                // Increment the index.
                ind++;
            }
        }
        
        private SpectrumPeakLocation[] ComputePeakVariancesForReferenceElements(IReadOnlyCollection<SpectrumPeakLocation> bestPeaksAcrossAllMinerals)
        {
            var dataToProcess = bestPeaksAcrossAllMinerals.ToArray();
            var parallelResults = new SpectrumPeakLocation[dataToProcess.Length];

            // Each index writes only to its own slot, so the iterations share no writes.
            ParallelForLoopExtensions.RunForLoopInParallelInReleaseModeButSequentiallyInDebugMode(dataToProcess.Length, delegate(int i)
            {
                // Works on a copy because ComputeElementPeakLocation changes the instance it is
                // called on, and the caller's peaks must stay unchanged. A missing reference
                // element throws an ArgumentException.
                var item = dataToProcess[i].Copy();
                item.ComputeElementPeakLocation(ReferenceElements);
                parallelResults[i] = item;
            });

            return parallelResults;
        }

        private static List<SinglePeakSpread> CalculatePeakSpread(IEnumerable<SpectrumPeakLocation> allElementsToAnalyse, IDictionary<AtomicNumber, ISpectrum> referenceElements, bool computeSpreadOnKLinesOnly)
        {
            IEnumerable<SpectrumPeakLocation> items = allElementsToAnalyse;
            // Filters on the line type of the sum-spectrum peak, not the element peak.
            if (computeSpreadOnKLinesOnly)
                items = items.Where(spl => spl.PeakEnergyFromSumSpectrum.Line == QSElement.XrayEnergy.ElementLine.K);

            var results = items.Select(spl => CreateGaussianStandardDeviationForOneElement(referenceElements, spl)).ToList();
            return results;
        }

        private static SinglePeakSpread CreateGaussianStandardDeviationForOneElement(IDictionary<AtomicNumber, ISpectrum> referenceElements, SpectrumPeakLocation peakDetails)
        {
            // The shared PeakEnergy is the peak position found in the element reference spectrum.
            var referencePeak = peakDetails.PeakEnergyFromElements.PeakEnergy;
            var stdDev = peakDetails.PeakEnergyFromElements.StandardDeviation;
            var r2Error = peakDetails.PeakEnergyFromElements.R2Error;
            var an = peakDetails.PeakEnergyFromElements.AtomicNumber;
            var elementName = QSPeriodicTable.GetElement(an.Value).Symbol;
            // The reference spectrum is wrapped and named by the element symbol; the indexer needs
            // the atomic number to be present in the dictionary.
            var refSpectrum = new EmsSpectrum(referenceElements[an], null, elementName);

            // use the sum analysis
            var stdDevSummed = peakDetails.PeakEnergyFromSumSpectrum.StandardDeviation;
            // The measured side takes the sigma and r2 of the mineral sum-spectrum fit, and its
            // spectrum is the mineral's, named after the mineral.
            var r2ErrorSummed = peakDetails.PeakEnergyFromSumSpectrum.R2Error;
            var measuredSpectrum = new EmsSpectrum(peakDetails.MatchingMineralPeak.Mineral.MineralSpectrum, null, peakDetails.MatchingMineralPeak.Mineral.Name);

            return new SinglePeakSpread(referencePeak, new SinglePeakSpread.EnergyAndSpectrum(stdDev, refSpectrum, r2Error), new SinglePeakSpread.EnergyAndSpectrum(stdDevSummed, measuredSpectrum, r2ErrorSummed));
        }
    }
}
