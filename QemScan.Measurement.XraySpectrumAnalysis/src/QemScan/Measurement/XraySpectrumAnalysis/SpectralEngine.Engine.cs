/*
 * Wraps a native X-ray analysis engine held through an unmanaged pointer. The constructor
 * allocates and constructs it, and members reach it through Engine, which throws once
 * DestroyEngine has freed it and nulled the pointer. The copy constructor gives the new object its
 * own native engine, filled from the source, plus the source's parameters and calibrations.
 * Setting the EDS calibration can recalibrate the element standards and sets the count-rate
 * calibration. Quantifying against a mineral standard analyses the sample and the standard on the
 * same engine, then rescales each element by the standard's known over measured concentration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Rendario.iDiscover.XraySpectrumAnalysis;

namespace QemScan.Measurement.XraySpectrumAnalysis
{
    /// <summary>
    /// Creating, copying and releasing the native engine, and the element, template and
    /// calibration state held there.
    /// </summary>
    public partial class SpectralAnalysisEngine
    {
        /// <summary>
        /// Assigned by reference in the copy constructor, so two engines copied from one another
        /// hold the same calibration object.
        /// </summary>
        private Rendario.Applications.SelveLix.BasicTypes.IEdsSystemCalibration _edsCalibration;

        public unsafe SpectralAnalysisEngine()
        {
            // The same size, 8, is passed to NativeMethods.Delete in DestroyEngine, so the two
            // sizes must change together; Construct must run before any other native call.
            m_pXrayAnalysisEngine = (XrayAnalysisEngine*)NativeMethods.New(8);
            XrayAnalysisEngine.Construct(m_pXrayAnalysisEngine);
            // The copy constructor replaces this default with the source's parameters, which may
            // be null.
            m_quantParameters = new ElementalQuantificationParameters();
        }

        /// <summary>
        /// A separate engine with the same references, calibration, element selection and
        /// parameters, so each thread can quantify on its own copy.
        /// </summary>
        public unsafe SpectralAnalysisEngine(SpectralAnalysisEngine other) : this()
        {
            // this() has already allocated a native engine for the new object by the time this
            // check runs.
            if (other.m_pXrayAnalysisEngine == null)
                throw new ObjectDisposedException("This object has been disposed");
            // The source's native state is copied into this object's own engine rather than the
            // pointer being shared, so destroying either engine leaves the other usable.
            XrayAnalysisEngine.CopyFrom(m_pXrayAnalysisEngine, other.m_pXrayAnalysisEngine);
            // A null source parameter set stays null, and SetupEngineParams then falls back to
            // ElementalQuantificationParameters.Empty.
            m_quantParameters = other.m_quantParameters?.Clone();
            _skywalkerCalibration = other._skywalkerCalibration;
            _edsCalibration = other._edsCalibration;
            // Keeps the source reachable until CopyFrom returns, so its finalizer cannot free the
            // native engine while it is still being read.
            GC.KeepAlive(other);
        }

        ~SpectralAnalysisEngine()
        {
            Dispose(false);
        }

        /// <summary>
        /// Every native call goes through this property, so use after destruction raises
        /// ObjectDisposedException instead of passing a null pointer to the native side.
        /// </summary>
        private unsafe XrayAnalysisEngine* Engine
        {
            get
            {
                if (m_pXrayAnalysisEngine == null)
                    throw new ObjectDisposedException("This object has been disposed");
                return m_pXrayAnalysisEngine;
            }
        }

        private unsafe void DestroyEngine()
        {
            if (m_pXrayAnalysisEngine != null)
            {
                XrayAnalysisEngine.Destroy(m_pXrayAnalysisEngine);
                NativeMethods.Delete(m_pXrayAnalysisEngine, 8);
                // Nulling the pointer makes a second DestroyEngine call do nothing and makes
                // Engine throw afterwards.
                m_pXrayAnalysisEngine = null;
            }
        }

        private void FinalizeEngine()
        {
            DestroyEngine();
        }

        /// <summary>
        /// Pushes the quantification parameters to the engine before a quantification.
        /// </summary>
        private unsafe void SetupEngineParams()
        {
            // With no parameter set, for example after copying from an engine whose parameters
            // were null, the Empty set supplies the minimum concentration.
            var parameters = m_quantParameters ?? ElementalQuantificationParameters.Empty;
            XrayAnalysisEngine.MinimumConcentrationPercent(Engine, parameters.ElementMinimumConcentration);
        }

        /// <summary>
        /// Makes the working element spectra from the references at this Mn FWHM (in kV).
        /// </summary>
        public unsafe void CalibrateElementalStandards(double mnFwhmKv)
        {
            XrayAnalysisEngine.Calibrate(Engine, mnFwhmKv);
            // Keeps this object alive during the native call, so the finalizer cannot destroy the
            // engine while Calibrate is still using the pointer.
            GC.KeepAlive(this);
        }

        private unsafe string TemplateSemModelName => XrayAnalysisEngine.Configuration(Engine)?.SemType;

        private unsafe string TemplateXrayDetectorModelName => XrayAnalysisEngine.Configuration(Engine)?.XrayDetector;

        /// <summary>
        /// The configuration is in kV and is scaled to eV, so 20 kV gives 20000; without a
        /// configuration the result is NaN, because NaN times 1000 stays NaN.
        /// </summary>
        private unsafe double TemplateBeamVoltageEv => (XrayAnalysisEngine.Configuration(Engine)?.BeamVoltageKV ?? double.NaN) * 1000.0;

        private unsafe double LiveTimeCalibration
        {
            get { return XrayAnalysisEngine.LiveTimeCalibration(Engine); }
            set { XrayAnalysisEngine.LiveTimeCalibration(Engine, value); }
        }

        /// <summary>
        /// Setting a calibration with an Mn FWHM recalibrates the element standards to it.
        /// </summary>
        public virtual Rendario.Applications.SelveLix.BasicTypes.IEdsSystemCalibration EdsXrayDetectorCalibration
        {
            get { return _edsCalibration; }
            set
            {
                _edsCalibration = value;
                // A calibration without an Mn FWHM leaves the working element spectra as they
                // were; a null value is stored and nothing else changes.
                if (value?.CurrentMnFwhmKv != null)
                    CalibrateElementalStandards(value.CurrentMnFwhmKv.Value);
                if (value != null)
                    BeamCurrentCalibration = value.CountRateCalibration;
            }
        }

        /// <summary>
        /// With false the engine returns the stored references; with true, as in
        /// WorkingElementSpectra, it returns the spectra made by CalibrateElementalStandards.
        /// </summary>
        public virtual unsafe IDictionary<int, ISpectrumForClassification<long>> CalibratedReferences => XrayAnalysisEngine.References(Engine, false);

        public virtual unsafe IDictionary<int, ISpectrumForClassification<long>> WorkingElementSpectra => XrayAnalysisEngine.References(Engine, true);

        public virtual unsafe double MinimumTemplateEnergyKv
        {
            get { return XrayAnalysisEngine.MinimumTemplateEnergyKv(Engine); }
            set { XrayAnalysisEngine.MinimumTemplateEnergyKv(Engine, value); }
        }

        public virtual unsafe IDictionary<int, bool> EnabledElements
        {
            get { return XrayAnalysisEngine.EnabledElements(Engine); }
            set { XrayAnalysisEngine.EnabledElements(Engine, value); }
        }

        public virtual unsafe IReadOnlyCollection<uint> AtomicNumbers()
        {
            return XrayAnalysisEngine.AtomicNumbers(Engine);
        }

        /// <summary>
        /// Quantifies the mineral spectrum against a measured standard: each element's peak ratio
        /// is scaled by the standard's known concentration over its measured peak ratio. Without a
        /// standard spectrum and composition only the blind result is given.
        /// </summary>
        public virtual Composition AnalyseSpectrumAgainstMineralStandard(
            ISpectrumForClassification<long> highCountMineralSpectrum,
            ISpectrumForClassification<long> referenceMineralHighCountSpectrum,
            Composition referneceMineralComposition,
            double minimumSiliconWeightPercentThreshold,
            string mineralNameDebugJunkUnused,
            out bool performedBlindAnalysisOnly)
        {
            // FirstOrDefault takes the first result of the analysis, or null when there is none.
            var blind = AnalyseSpectrum(highCountMineralSpectrum).FirstOrDefault();
            // If any of the three is missing the blind result is returned as it is, which is null
            // when the blind analysis gave nothing.
            performedBlindAnalysisOnly = referenceMineralHighCountSpectrum == null || referneceMineralComposition == null || blind == null;
            if (performedBlindAnalysisOnly)
                return blind;

            // If the standard yields no result, every element keeps its blind concentration.
            var measuredStandard = AnalyseSpectrum(referenceMineralHighCountSpectrum).FirstOrDefault();
            // The confidence comes from the sample's blind result, not from the standard.
            var result = new Composition { Confidence = blind.Confidence };
            foreach (var element in blind.MineralComposition)
            {
                double concentration = element.Value.PeakRatio.Concentration;
                // Only elements found in both the measured and the known standard are corrected,
                // and only when the measured value is positive, which avoids dividing by zero.
                if (measuredStandard != null
                    && measuredStandard.MineralComposition.TryGetValue(element.Key, out var standardMeasured)
                    && referneceMineralComposition.MineralComposition.TryGetValue(element.Key, out var standardKnown)
                    && standardMeasured.PeakRatio.Concentration > 0)
                {
                    // For example, blind 0.20, known 0.30 and measured 0.25 give 0.20 × 0.30 /
                    // 0.25 = 0.24.
                    concentration *= standardKnown.PeakRatio.Concentration / standardMeasured.PeakRatio.Concentration;
                }
                // The third value is the concentration times 100, so 0.24 becomes 24.
                result.MineralComposition.Add(element.Key, new ElementalData(element.Value.ZafFactors,
                    new PeakComposition(element.Value.PeakRatio.Peak, concentration), concentration * 100));
            }
            // Each element is scaled by its own factor, so the corrected values are rescaled
            // together at the end.
            result.NormaliseResultsTo100();
            return result;
        }
    }
}
