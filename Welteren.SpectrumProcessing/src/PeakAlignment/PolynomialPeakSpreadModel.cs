/*
 * Fits a smooth curve for the extra Gaussian spread that turns a peak of one width into a wider
 * one, then blurs spectra with that energy-dependent spread. The main constructor first takes the
 * Mn Ka FWHM from the mineral model. It then samples both standard-deviation models across the
 * energy range and turns each pair into a blur width. It fits those widths with the curve factory
 * and keeps the fit as PeakSpreadCoefficients. ApplyCalibrationToSpectra reads each spectrum's
 * channel energies and counts, convolves the counts with a per-channel Gaussian whose sigma comes
 * from that fit, and rebuilds a Spectrum with rounded counts and the input's metadata.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.EdsCalibration;
using Nano.Math.CurveFitting;
using Nano.Math.Gaussian;
using Welteren.SpectrumProcessing.Types;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.SpectrumProcessing.PeakAlignment
{
    public class PolynomialPeakSpreadModel : IEdsSpectrumPeakSpreadModel
    {
        public IPeakFit PeakFitter { get; }
        public IReadOnlyList<SinglePeakSpread> AllPeaks { get; }
        /// <summary>
        /// Keyed by sampled energy in ascending order; filled only by the fitting constructor.
        /// </summary>
        public SortedDictionary<VoltageKv, double> RawGaussinStandardDeviationsToFit { get; private set; }
        public ICurveFitFactory CurveFitFactory { get; }
        /// <summary>
        /// Maps an energy value in kV to the blur sigma for that channel; every blur reads it.
        /// </summary>
        public ICurveFitModel PeakSpreadCoefficients { get; protected set; }
        /// <summary>
        /// Stays 0 when built from a ready-made model.
        /// </summary>
        public double R2Error { get; private set; }
        public ICurveFitModel ElementStandardDeviationModel { get; }
        public ICurveFitModel MineralStandardDeviationModel { get; }
        public VoltageKv MnFwhm { get; }

        // ==== Constants

        private const double VoltageIncrementResolution = 0.05;
        /// <summary>
        /// Upper sampling bound, exclusive, giving about 400 samples at the 0.05 step.
        /// </summary>
        private static readonly VoltageKv MaximumVoltageToModel = StronglyTypedDouble<VoltageKv>.Create(20);
        private const uint HalfGaussianFilterLenth = 10;
        /// <summary>
        /// 21 taps centred on index 10, so a channel is blurred only by its ten neighbours on each
        /// side, however wide sigma is.
        /// </summary>
        private const int GaussianKernelFilterLength = 2 * (int)HalfGaussianFilterLenth + 1;



        /// <summary>
        /// Both standard-deviation models must be assigned before the two calls below, because both
        /// calls read them.
        /// </summary>
        public PolynomialPeakSpreadModel(IPeakFit peakFitter, IReadOnlyList<SinglePeakSpread> allPeaks, ICurveFitFactory curveFitFactory, ICurveFitModel elementStandardDeviationModel, ICurveFitModel mineralStandardDeviationModel)
        {
            PeakFitter = peakFitter;
            CurveFitFactory = curveFitFactory;
            AllPeaks = allPeaks;
            ElementStandardDeviationModel = elementStandardDeviationModel;
            MineralStandardDeviationModel = mineralStandardDeviationModel;

            MnFwhm = ComputeMnFwhm();

            ComputeModelFit();
        }


        /// <summary>
        /// Only the blur path works here; the other properties keep their defaults, including a
        /// null MnFwhm.
        /// </summary>
        public PolynomialPeakSpreadModel(ICurveFitModel peakSpreadModel)
        {
            PeakSpreadCoefficients = peakSpreadModel;
        }


        private void ComputeModelFit()
        {
            // The sampled widths must exist before the fit that consumes them.
            RawGaussinStandardDeviationsToFit = ComputeStandardDeviatioForBlurringGaussianPeakToMatchMeasurements();
            PeakSpreadCoefficients = ComputePeakSpreadCoefficients(RawGaussinStandardDeviationsToFit);
            R2Error = PeakSpreadCoefficients.R2;
        }


        private ICurveFitModel ComputePeakSpreadCoefficients(SortedDictionary<VoltageKv, double> rawGaussinStandardDeviationsToFit)
        {
            // Keys come out in ascending energy because the dictionary is sorted.
            var xData = rawGaussinStandardDeviationsToFit.Keys.Select(o => o.Value).ToArray();
            var yData = rawGaussinStandardDeviationsToFit.Values.ToArray();
            return CurveFitFactory.ComputeSqrtLeastSquaresFit(xData, yData, null);
        }


        private SortedDictionary<VoltageKv, double> ComputeStandardDeviatioForBlurringGaussianPeakToMatchMeasurements()
        {
            var standardDeviationsToFit = new SortedDictionary<VoltageKv, double>();

            // The energy is accumulated in floating point, so keys are close to, not exactly,
            // multiples of 0.05.
            for (double v = 0; v < MaximumVoltageToModel.Value; v += VoltageIncrementResolution)
            {
                double elementStandardDeviation = ElementStandardDeviationModel.ComputeValue(v);
                double mineralStandardDeviation = MineralStandardDeviationModel.ComputeValue(v);
                double standardDeviationForGaussianBlur = ComputeSpreadForPeak(elementStandardDeviation, mineralStandardDeviation);
                standardDeviationsToFit.Add(StronglyTypedDouble<VoltageKv>.Create(v), standardDeviationForGaussianBlur);
            }

            return standardDeviationsToFit;
        }

        /// <summary>
        /// Convolving Gaussians adds variances, so the blur needed is sqrt(m²−e²); for m=0.05 and
        /// e=0.03 that is sqrt(0.0016)=0.04. A mineral width below the element width returns 0
        /// instead of the square root of a negative number.
        /// </summary>
        private double ComputeSpreadForPeak(double elementStandardDeviation, double mineralStandardDeviation)
        {
            if (mineralStandardDeviation < elementStandardDeviation)
            {
                return 0;
            }
            return System.Math.Sqrt((mineralStandardDeviation * mineralStandardDeviation) - (elementStandardDeviation * elementStandardDeviation));

        }

        // ==== INTERPOLATIVE Gaussian Blur


        public Dictionary<T, ISpectrumForClassification<long>> ApplyCalibrationToSpectra<T>(IDictionary<T, ISpectrumForClassification<long>> spectra)
        {
            // Counts come from Points, and the rebuilt Spectrum is handed back through its
            // SpectrumForClassification view.
            return ApplyCalibrationToSpectraImpl(spectra, CreateMeasuredEnergyArrayForSpectrum, spectrumToBlur => spectrumToBlur.Points.Select(l => (double)l).ToArray(), (blurredY, spectrumToBlur) => CreateSpectrumForBlurredData(blurredY, spectrumToBlur).SpectrumForClassification);
        }

        public Dictionary<T, ISpectrum> ApplyCalibrationToSpectra<T>(IDictionary<T, ISpectrum> spectra)
        {
            return ApplyCalibrationToSpectraImpl(spectra, CreateMeasuredEnergyArrayForSpectrum, spectrumToBlur => spectrumToBlur.ChannelCounts.Select(l => (double)l).ToArray(), CreateSpectrumForBlurredData);
        }


        /// <summary>
        /// Delegates for reading and storing let one loop serve both spectrum types; keys are kept
        /// and the input dictionary is not modified.
        /// </summary>
        private Dictionary<T, U> ApplyCalibrationToSpectraImpl<T, U>(IDictionary<T, U> spectra, Func<U, VoltageKv[]> getBins, Func<U, double[]> getPhotons, Func<IList<double>, U, U> storeResult) where U : ISpectrumBase
        {
            var outputSpectra = new Dictionary<T, U>();
            foreach (var inputKeyValue in spectra)
            {
                T keyOut = inputKeyValue.Key;
                U inputSpectrum = inputKeyValue.Value;

                var inputSpectrumBins = getBins(inputSpectrum);
                var inputSpectrumPhotons = getPhotons(inputSpectrum);

                IList<double> blurredY = ApplyInterpolativeGaussianBlurToArray(inputSpectrumBins, inputSpectrumPhotons);

                U blurredSpectrum = storeResult(blurredY, inputSpectrum);
                outputSpectra[keyOut] = blurredSpectrum;
            }

            return outputSpectra;
        }


        protected IList<double> ApplyInterpolativeGaussianBlurToArray(VoltageKv[] x, IList<double> y)
        {
            return ApplyGaussianBlurToArray(x, y, ComputeStandardDeviationForEnergy);
        }

        /// <summary>
        /// The kernel is reused across channels and rebuilt only when sigma changes between
        /// neighbouring channels.
        /// </summary>
        protected static IList<double> ApplyGaussianBlurToArray(VoltageKv[] x, IList<double> y, Func<VoltageKv, double> funcStandardDeviationForEnergy)
        {
            double[] gaussianFilter = new double[GaussianKernelFilterLength];
            int gaussianFilterLength = gaussianFilter.Length;

            double lastSigma = Double.NaN;

            if (x == null || y == null)
            {
                throw new ArgumentNullException();
            }
            if (x.Length != y.Count)
            {
                throw new ArgumentException("X and Y must have the same length");
            }

            // With fewer than two points no step can be measured, so the same list is returned as
            // is, not a copy.
            if (x.Length < 2)
            {
                return y;
            }

            // The spacing of the first two channels turns tap offsets into energy offsets for
            // every channel.
            double XstepPerIncrement = x[1].Value - x[0].Value;

            double[] output = new double[y.Count];
            for (int i = 0; i < x.Length; i++)
            {
                double sigma = funcStandardDeviationForEnergy(x[i]);
                // If any channel's sigma is effectively zero, the whole result is an unblurred
                // copy of the input, and values already computed are dropped.
                if (System.Math.Abs(sigma) < 1e-50)
                {
                    Array.Copy(y.ToArray(), output, y.Count);
                    return output;
                }

                // lastSigma starts as NaN, which is unequal to every value, so the first channel
                // always builds the kernel.
                if (lastSigma != sigma)
                {
                    PopulateGaussianCoefficients(XstepPerIncrement, sigma, gaussianFilter);
                    lastSigma = sigma;
                }

                double smoothedValue = 0;
                for (int j = 0; j < gaussianFilterLength; j++)
                {
                    // NOTE this assumes the X-values are equally spaced
                    // If there's any gaps, the Gaussian smoothing process is wrong anyway
                    int yindex = i + j - gaussianFilterLength / 2;
                    // Taps that fall past either end are skipped without renormalising, so edge
                    // channels get less than full weight.
                    if (yindex >= 0 && yindex < y.Count)
                    {
                        smoothedValue += gaussianFilter[j] * y[yindex];
                    }
                }
                output[i] = smoothedValue;
            }

            return output;
        }


        private static Spectrum CreateSpectrumForBlurredData(IList<double> blurredSpectrumCounts, ISpectrumBase referenceSpectrum)
        {
            // Counts are rounded with Math.Round's default to-even rule (2.5 becomes 2); a missing
            // zero-peak energy offset becomes 0.
            return new Spectrum(blurredSpectrumCounts.Select(d => (long)System.Math.Round(d)), referenceSpectrum.BeamKeV, referenceSpectrum.EnergyPerChannelKeV, referenceSpectrum.MnFWHMKv, referenceSpectrum.ZeroPeakChannelOffset, referenceSpectrum.LiveTime,
                referenceSpectrum.RealTime, referenceSpectrum.ZeroPeakEnergyOffsetKeV.GetValueOrDefault());
        }


        private static VoltageKv[] CreateMeasuredEnergyArrayForSpectrum(ISpectrumBase spectrum)
        {
            // One energy per channel, taken from the spectrum's own calibration.
            var channelEnergies = new VoltageKv[spectrum.NumChannels];

            for (int i = 0; i < spectrum.NumChannels; i++)
            {
                channelEnergies[i] = StronglyTypedDouble<VoltageKv>.Create(spectrum.GetChannelEnergyKv(i));
            }

            return channelEnergies;
        }

        private double ComputeStandardDeviationForEnergy(VoltageKv requiredEnergy)
        {
            if (requiredEnergy == null)
            {
                throw new ArgumentNullException(nameof(requiredEnergy), "Cannot be null");
            }

            double requiredEnergyValue = requiredEnergy.Value;

            // The fitted curve works on plain doubles, so the strongly typed energy is unwrapped
            // first.
            return PeakSpreadCoefficients.ComputeValue(requiredEnergyValue);
        }


        /// <summary>
        /// Samples the Gaussian at offsets (i−10)·xScale; with a 0.01 kV step the taps span −0.1 to
        /// 0.1 kV.
        /// </summary>
        private static void PopulateGaussianCoefficients(double xScale, double sigma, double[] gaussianKernel)
        {
            int gaussianFilterLength = gaussianKernel.Length;
            double sum = 0;
            for (int i = 0; i < gaussianFilterLength; i++)
            {
                double value = Gaussian((i - gaussianFilterLength / 2) * xScale, 1, 0, sigma);
                gaussianKernel[i] = value;
                sum += value;
            }
            // Normalise the kernel so the sum matches  
            for (int i = 0; i < gaussianFilterLength; i++)
            {
                // Dividing by the sum makes the taps add to 1, so blurring keeps total counts away
                // from the edges, and the amplitude passed above cancels out.
                gaussianKernel[i] = gaussianKernel[i] / sum;
            }
        }


        /// <summary>
        /// Evaluates a Gaussian with amplitude a, mean mu and width sigma at x.
        /// </summary>
        public static double Gaussian(double x, double a, double mu, double sigma)
        {
            return Nano.Math.Gaussian.Gaussian.Value(x, a, mu, sigma);
        }

        private VoltageKv ComputeMnFwhm()
        {
            // The mineral model's sigma at the Mn Ka energy is converted to a full width at half
            // maximum.
            double sigmaMnKa = MineralStandardDeviationModel.ComputeValue(EdsDetectorResolutionTheoretical.MnKaEnergy.Value);
            double fwhmMnKaRawData = EdsDetectorResolutionTheoretical.GetFwHm(sigmaMnKa);
            return StronglyTypedDouble<VoltageKv>.Create(fwhmMnKaRawData);
        }
    }
}
