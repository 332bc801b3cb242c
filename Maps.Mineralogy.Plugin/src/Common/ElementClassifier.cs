namespace Maps.Mineralogy.Plugin.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Rendario.Applications.SelveLix.BasicTypes;
    using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
    using Maps.Mineralogy.Plugin.Common.Interfaces;
    using Maps.Mineralogy.Plugin.Services.Interfaces;
    using QemScan.Measurement.XraySpectrumAnalysis;

    /// <summary>
    /// An object that parses EDS data, and classifies it so the quant render can display it correctly.
    /// </summary>
    public class ElementClassifier : IElementClassifier
    {
        private const uint Br = 35;

        /// <summary>
        /// The spectral analysis engine for this thread.
        /// </summary>
        private readonly System.Threading.ThreadLocal<SpectralAnalysisEngine> spectralEngineThreadLocal;

        /// <summary>
        /// The main thread spectral analysis engine.
        /// </summary>
        private readonly SpectralAnalysisEngine spectralAnalysisEngine = new SpectralAnalysisEngine();

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementClassifier"/> class.
        /// </summary>
        /// <param name="meltetraDatabaseService">Meltetra database service.</param>
        /// <param name="configuration">Current configuration for classification.</param>
        /// <param name="calibration">Calibration to ensure EDS is normalized properly.</param>
        public ElementClassifier(IMeltetraDatabaseService meltetraDatabaseService, ISemConfiguration configuration, IEdsSystemCalibration calibration)
        {
            // Each thread gets its own engine cloned from the configured main engine; the
            // instances are tracked so they live with the classifier.
            this.spectralEngineThreadLocal = new System.Threading.ThreadLocal<SpectralAnalysisEngine>(this.SpectralEngineFactory, true);
            var referenceSpectra = meltetraDatabaseService.GetSemConfigurationElementReferenceSpectra(configuration);

            this.spectralAnalysisEngine.SetReferencesForConfiguration(configuration, referenceSpectra);
            // Without an Mn FWHM calibration, 0 is passed on to the engine.
            this.spectralAnalysisEngine.CalibrateElementalStandards(calibration.CurrentMnFwhmKv ?? 0);
            // Every element the engine knows is enabled except those in DisabledElements.
            this.spectralAnalysisEngine.EnabledElements = this.spectralAnalysisEngine.AtomicNumbers().Except(DisabledElements).ToDictionary(z => (int)z, z => true);
            this.spectralAnalysisEngine.MinimumTemplateEnergyKv = 0.2;
            this.spectralAnalysisEngine.ElementalQuantificationParameters.ElementMinimumConcentration = 0.05;
        }

        /// <summary>
        /// Classifies a set of EDS data.
        /// </summary>
        /// <param name="measuredPointWraper">Eds data to classify.</param>
        /// <returns>A list of quantified elements.</returns>
        public IReadOnlyList<IQuantifiedElementWrapper> Classify(IMeasuredPointWrapper measuredPointWraper)
        {
            var record = measuredPointWraper.Spectrum;
            if (record == null)
            {
                return new List<IQuantifiedElementWrapper>();
            }

            var elementalComposition = this.GetElementalComposition(record);
            if (elementalComposition == null)
            {
                return new List<IQuantifiedElementWrapper>();
            }

            // Concentrations are normalised to 100 before being turned into wrappers.
            elementalComposition.NormaliseResultsTo100();

            var data = elementalComposition.MineralComposition;
            if (data == null)
            {
                return new List<IQuantifiedElementWrapper>();
            }

            var quantifiedElements = new List<IQuantifiedElementWrapper>();
            foreach (var element in data)
            {
                quantifiedElements.Add(new QuantifiedElementWrapper(new Rendario.Applications.SelveLix.BasicTypes.Models.QuantifiedElement(measuredPointWraper.MeasuredPoint, element.Key, element.Value.PeakRatio.Concentration)));
            }

            return quantifiedElements;
        }

        /// <summary>
        /// Creates a new spectral analysis engine for use on each EDS.
        /// </summary>
        /// <returns>A new spectral analysis engine.</returns>
        private SpectralAnalysisEngine SpectralEngineFactory()
        {
            // Cloning locks the main engine so two threads never copy it at the same time.
            lock (this.spectralAnalysisEngine)
            {
                return new SpectralAnalysisEngine(this.spectralAnalysisEngine);
            }
        }

        /// <summary>
        /// Gets the classified elemental composition (from an uncalibrated Spectrum)
        /// </summary>
        /// <param name="record">The record. Assumed to be an EdsData.</param>
        /// <returns>The Elemental Composition. Null if not able to classify.</returns>
        private Composition GetElementalComposition(ISpectrum record)
        {
            try
            {
                var spectrum = record.SpectrumForClassification;

                var composition = this.spectralEngineThreadLocal.Value.AnalyseSpectrum(spectrum);
                // Only the first composition the engine returns is used; none gives null and an
                // empty result.
                return composition?.FirstOrDefault();
            }
            catch (NotSupportedException)
            {
                // The engine raises NotSupportedException for a spectrum it cannot handle, which
                // is reported to the user as a wrong maximum energy setting.
                throw new NotSupportedException("The max energy was not set to 20 keV. Please change the max energy to 20 keV in the Esprit software to be able to acquire EDS.");
            }
            catch (Exception e)
            {
                throw new Exception("Failed to get elemental classification:", e);
            }
        }

        /// <summary>
        /// The elements that should not be included in classification.
        /// </summary>
        private static readonly List<uint> DisabledElements = new List<uint> { Br };
    }
}
