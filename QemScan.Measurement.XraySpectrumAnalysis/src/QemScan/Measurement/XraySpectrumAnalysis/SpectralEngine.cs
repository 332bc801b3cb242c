using System;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Rendario.iDiscover.XraySpectrumAnalysis;
using Rendario.Applications.SelveLix.BasicTypes;
using System.Xml.Serialization;

namespace QemScan.Measurement.XraySpectrumAnalysis
{
    /// <summary>
    /// Public fields, so the range can be serialized and its values read and changed directly.
    /// </summary>
    [Serializable()]
    public class EnergyResolutionRange
    {
        /// <summary>
        /// numChannels is the number of channels covering the range from lowerBound to
        /// upperBound.
        /// </summary>
        public EnergyResolutionRange(double lowerBound, double upperBound, int numChannels)
        {
            this.lowerBound = lowerBound;
            this.upperBound = upperBound;
            this.numChannels = numChannels;
        }

        public double lowerBound;
        public double upperBound;
        public int numChannels;
    }

    public partial class SpectralAnalysisEngine : IElementalAnalyser
    {
        public SpectralAnalysisEngine Clone()
        {
            // Copy constructor; Clone and CreateCopy give the same result, and they differ only in
            // the return type.
            return new SpectralAnalysisEngine(this);
        }

        public virtual Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis.IElementalAnalyser CreateCopy()
        {
            return new SpectralAnalysisEngine(this);
        }

        /// <summary>
        /// Apply this method to set the references equal to quants to be repeatable.
        /// </summary>
        public virtual unsafe void SetReferencesForConfiguration(Rendario.Applications.SelveLix.BasicTypes.ISemConfiguration configuration, IDictionary<int, Rendario.Applications.SelveLix.BasicTypes.ISpectrumForClassification<long>> spectra)
        {
            // A null engine pointer means the engine has been disposed; references are then
            // silently not set and no exception is raised.
            if (this.m_pXrayAnalysisEngine != null)
            {
                XrayAnalysisEngine.SetReferencesForConfiguration(this.m_pXrayAnalysisEngine, configuration, spectra);
            }
            // Keeps this object alive past the native call; without it the finalizer could run and
            // release the engine that the call is still using.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Configuration for the SEM - defines characteristics of the SEM system. Clients should create a reference as required and avoid grabbing it more often than necessary, because every time they grab it, a new object will be created.
        /// </summary>
        public virtual unsafe Rendario.Applications.SelveLix.BasicTypes.ISemConfiguration SemConfiguration
        {
            get
            {
                // The configuration is built from template values held by the native engine, so it
                // cannot be produced once the engine pointer has been released.
                if (this.m_pXrayAnalysisEngine == null)
                {
                    throw new ObjectDisposedException("This object has been disposed");
                }
                // A new SystemConfiguration is built on every read, so callers that keep the
                // result avoid repeated allocations.
                return new Rendario.Applications.SelveLix.BasicTypes.Models.SystemConfiguration(this.TemplateSemModelName, this.TemplateXrayDetectorModelName, this.BeamVoltageKV);
            }
        }

        /// <summary>
        /// Calibration for the EDS Detector
        /// </summary>
        public virtual Welteren.BasicTypes.EdsCalibration.IEdsDetectorCalibration EdsXraySkywalkerCalibration
        {
            get
            {
                return _skywalkerCalibration;
            }
            set
            {
                _skywalkerCalibration = value;
            }
        }

        /// <summary>
        /// Analyse the supplied data and return the quantification for the supplied data in the current context (data template and config)
        /// </summary>
        public virtual unsafe IReadOnlyCollection<Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis.Composition> AnalyseSpectrum(Rendario.Applications.SelveLix.BasicTypes.ISpectrumForClassification<long> spectrum)
        {
            // Engine parameters are pushed to the native engine before every quantification, so
            // changes to the quant parameters or calibration take effect on the next call.
            this.SetupEngineParams();
            // GC.KeepAlive keeps this wrapper reachable until the native call returns, so a
            // finalizer cannot free the engine pointer while DoQuant is still using it.
            var output = XrayAnalysisEngine.DoQuant(this.m_pXrayAnalysisEngine, spectrum);
            GC.KeepAlive(this);
            return output;
        }
        public virtual unsafe IReadOnlyCollection<Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis.Composition> AnalyseSpectrum(Rendario.Applications.SelveLix.BasicTypes.ISpectrumForClassification<double> spectrum)
        {
            this.SetupEngineParams();
            var output = XrayAnalysisEngine.DoQuant(this.m_pXrayAnalysisEngine, spectrum);
            GC.KeepAlive(this);
            return output;
        }

        /// <summary>
        /// Enable or Disable limiting the fitting to only those X-ray lines that are enabled
        /// </summary>
        public bool FitAgainstEnabledElementPeaksOnly
        {
            set
            {
            }
        }

        /// <summary>
        /// Record of the manganese FWHM (in kV).
        /// </summary>
        public virtual double CurrentMnFwhmKv
        {
            set
            {
                // Setting this value recalibrates the elemental standards straight away rather
                // than storing it; there is no getter, so it cannot be read back.
                this.CalibrateElementalStandards(value);
            }
        }

        /// <summary>
        /// Record of the beam voltage in kV.
        /// </summary>
        public virtual double BeamVoltageKV
        {
            get
            {
                // The template beam energy is held in eV; dividing by 1000 gives kV, for example
                // 20000 eV gives 20.0 kV.
                return this.TemplateBeamVoltageEv / 1000.0;
            }
        }

        /// <summary>
        /// Record of the beam current in uA.
        /// </summary>
        public virtual double BeamCurrentCalibration
        {
            get
            {
                // Beam current calibration and live time calibration share one stored value, so
                // setting either one changes both.
                return this.LiveTimeCalibration;
            }
            set
            {
                this.LiveTimeCalibration = value;
            }
        }

        /// <summary>
        /// Call this method with sets of spectra, livetimes and atomic number to initialise the engine
        /// </summary>
        [ObsoleteAttribute("This function is only intended to support legacy applications using this object - the test harness and element generator")]
        public unsafe void SetTemplates_Obsolete(List<double[]> spectra, List<double> liveTime, List<int> atomicNumber, double channelStepEv, double beamEnergyEv, double mnFwhmKv)
        {
            // All three lists must be the same length, because spectrum i is paired with
            // liveTime[i] and atomicNumber[i]; otherwise an ArgumentException is thrown.
            if (spectra.Count == liveTime.Count && spectra.Count == atomicNumber.Count)
            {
                string semModelName = "UnknownSem";
                // Beam energy comes in as eV and is converted to kV, for example 15000 eV gives 15
                // kV.
                double beamKv = beamEnergyEv / 1000;
                var semConfig = new Rendario.Applications.SelveLix.BasicTypes.Models.SystemConfiguration(semModelName, "UnknownXrayDetector", beamKv);
                var spectrumCollection = new SortedList<int, ISpectrumForClassification<double>>();
                for (int i = 0; i < spectra.Count; ++i)
                {
                    var spectrumData = spectra[i];
                    // Channel step is converted from eV to keV, for example 10 eV per channel
                    // gives 0.01 keV. The zero peak offset is fixed at 0, and the liveTime values
                    // are not used in building the spectrum.
                    var spectrum = new SpectrumDouble(beamKv, channelStepEv / 1000, spectrumData, 0, mnFwhmKv);
                    // Atomic number is the key, so a repeated atomic number replaces the earlier
                    // spectrum and the last one wins; the sorted list keeps the templates in
                    // element order.
                    spectrumCollection[atomicNumber[i]] = spectrum;
                }
                XrayAnalysisEngine.SetTemplates_Obsolete(this.m_pXrayAnalysisEngine, semConfig, spectrumCollection);
                GC.KeepAlive(this);
            }
            else
            {
                throw new System.ArgumentException("Spectra count doesn't match live time or atomic number count");
            }
        }

        public unsafe ISpectrumForClassification<double> GenerateSpectrum(IDictionary<int, double> elementalPeakRatio, double totalCounts)
        {
            // The final false builds the spectrum from the template spectra;
            // GenerateSpectrumFromWorkingSpectra passes true to use the working spectra instead.
            var spectrum = XrayAnalysisEngine.GenerateSpectrum(this.m_pXrayAnalysisEngine, elementalPeakRatio, totalCounts, false);
            GC.KeepAlive(this);
            return spectrum;
        }
        public unsafe ISpectrumForClassification<double> GenerateSpectrum(IDictionary<int, double> elementalPeakRatio)
        {
            // With no total given, a total count of 1.0 is passed, so the result is normalised to
            // unit total counts.
            var spectrum = XrayAnalysisEngine.GenerateSpectrum(this.m_pXrayAnalysisEngine, elementalPeakRatio, 1.0, false);
            GC.KeepAlive(this);
            return spectrum;
        }
        public unsafe ISpectrumForClassification<double> GenerateSpectrumFromWorkingSpectra(IDictionary<int, double> elementalPeakRatio, double totalCounts)
        {
            var spectrum = XrayAnalysisEngine.GenerateSpectrum(this.m_pXrayAnalysisEngine, elementalPeakRatio, totalCounts, true);
            GC.KeepAlive(this);
            return spectrum;
        }

        public virtual Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis.ElementalQuantificationParameters ElementalQuantificationParameters
        {
            get
            {
                return this.m_quantParameters;
            }
            set
            {
                this.m_quantParameters = value;
            }
        }

        /// <summary>
        /// Lets exceptions from a corrupted native state be caught during cleanup instead of ending
        /// the process without handling.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // An explicit Dispose destroys the engine; the finalizer path calls FinalizeEngine
            // instead, since other managed objects may already be collected by then.
            if (disposing)
            {
                this.DestroyEngine();
            }
            else
            {
                this.FinalizeEngine();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit dispose the finalizer must not run as well, or the native engine
            // would be released twice.
            GC.SuppressFinalize(this);
        }

        Welteren.BasicTypes.EdsCalibration.IEdsDetectorCalibration _skywalkerCalibration;

        /// <summary>
        /// Raw pointer to the native engine. It is null once disposed, and every native call must
        /// keep this object alive until that call returns.
        /// </summary>
        private unsafe XrayAnalysisEngine* m_pXrayAnalysisEngine;
        ElementalQuantificationParameters m_quantParameters;
    }
}

public class SpectrumForClassificationInt32 : ISpectrumForClassification<int>
{
    public SpectrumForClassificationInt32(double beamKv, double channelResoltionKv, int[] data, int zeroPeakOffset, double mnFwhmKv)
    {
        this.BeamKeV = beamKv;
        this.EnergyPerChannelKeV = channelResoltionKv;
        this.Points = data;
        this.ZeroPeakChannelOffset = zeroPeakOffset;
        // The energy offset is the negative of the channel offset times the channel width, for
        // example 10 channels at 0.004 keV gives -0.040 keV.
        this.ZeroPeakEnergyOffsetKeV = -zeroPeakOffset * channelResoltionKv;
        this.MnFWHMKv = mnFwhmKv;
        // NumChannels is fixed from the array length at construction, so replacing Points later
        // leaves it out of step unless it is updated as well.
        this.NumChannels = data.Length;
    }

    /// <summary>
    /// The energy in keV represented by each channel of a spectrum.
    /// </summary>
    public virtual double EnergyPerChannelKeV { get; set; }

    /// <summary>
    /// The incident beam energy in keV used to acquire this spectrum.
    /// </summary>
    public virtual double BeamKeV { get; set; }

    /// <summary>
    /// This is the channel number that corresponds to 0 keV (incident beam energy).  
    /// A typical value here would be 10.
    /// </summary>
    public virtual int ZeroPeakChannelOffset { get; set; }

    /// <summary>
    /// This is the offset in keV that corresponds to 0 keV (incident beam energy).  
    /// A typical value here would be -0.040.
    /// </summary>
    public virtual double? ZeroPeakEnergyOffsetKeV { get; set; }

    /// <summary>
    /// An array of numbers where each element in the array is a channel count.
    /// </summary>
    public virtual int[] Points { get; set; }

    /// <summary>
    /// This is essentially the same as the count of the Points array but is included as an independent value because it is very often needed independently.
    /// </summary>
    public virtual int NumChannels { get; set; }

    /// <summary>
    /// DEPRECATED.
    /// The number of seconds of live time that for this spectrum, if no value is supplied then the client should assume 1.
    /// </summary>
    public virtual double? LiveTime { get; set; }

    /// <summary>
    /// The number of seconds of real time that it took for this spectrum to be acquired.
    /// </summary>
    public virtual double? RealTime { get; set; }

    /// <summary>
    /// DEPRECATED.
    /// The Manganese kV line width (FWHM) to be used with this spectrum.
    /// </summary>
    public virtual double? MnFWHMKv { get; set; }
}

namespace QemScan.Measurement.XraySpectrumAnalysis
{
    public class SpectrumDouble : ISpectrumForClassification<double>
    {
        public SpectrumDouble(double beamKv, double channelResoltionKv, double[] data, int zeroPeakOffset, double mnFwhmKv)
        {
            this.BeamKeV = beamKv;
            this.EnergyPerChannelKeV = channelResoltionKv;
            this.Points = data;
            this.ZeroPeakChannelOffset = zeroPeakOffset;
            // Same rule as the other spectrum types: 10 channels at 0.004 keV per channel gives an
            // offset of -0.040 keV.
            this.ZeroPeakEnergyOffsetKeV = -zeroPeakOffset * channelResoltionKv;
            this.MnFWHMKv = mnFwhmKv;
            // Set once from data.Length; a null data array throws NullReferenceException here.
            this.NumChannels = data.Length;
        }

        /// <summary>
        /// The energy in keV represented by each channel of a spectrum.
        /// </summary>
        public virtual double EnergyPerChannelKeV { get; set; }

        /// <summary>
        /// The incident beam energy in keV used to acquire this spectrum.
        /// </summary>
        public virtual double BeamKeV { get; set; }

        /// <summary>
        /// This is the channel number that corresponds to 0 keV (incident beam energy).  
        /// A typical value here would be 10.
        /// </summary>
        public virtual int ZeroPeakChannelOffset { get; set; }

        /// <summary>
        /// This is the offset in keV that corresponds to 0 keV (incident beam energy).  
        /// A typical value here would be -0.040.
        /// </summary>
        public virtual double? ZeroPeakEnergyOffsetKeV { get; set; }

        /// <summary>
        /// An array of numbers where each element in the array is a channel count.
        /// </summary>
        public virtual double[] Points { get; set; }

        /// <summary>
        /// This is essentially the same as the count of the Points array but is included as an independent value because it is very often needed independently.
        /// </summary>
        public virtual int NumChannels { get; set; }

        /// <summary>
        /// DEPRECATED.
        /// The number of seconds of live time that for this spectrum, if no value is supplied then the client should assume 1.
        /// </summary>
        public virtual double? LiveTime { get; set; }

        /// <summary>
        /// The number of seconds of real time that it took for this spectrum to be acquired.
        /// </summary>
        public virtual double? RealTime { get; set; }

        /// <summary>
        /// DEPRECATED.
        /// The Manganese kV line width (FWHM) to be used with this spectrum.
        /// </summary>
        public virtual double? MnFWHMKv { get; set; }
    }
}

public class SpectrumForClassificationInt64 : ISpectrumForClassification<long>
{
    public SpectrumForClassificationInt64(double beamKv, double channelResoltionKv, long[] data, int zeroPeakOffset, double mnFwhmKv)
    {
        this.BeamKeV = beamKv;
        this.EnergyPerChannelKeV = channelResoltionKv;
        this.Points = data;
        this.ZeroPeakChannelOffset = zeroPeakOffset;
        // Same rule as the other spectrum types: 10 channels at 0.004 keV per channel gives an
        // offset of -0.040 keV.
        this.ZeroPeakEnergyOffsetKeV = -zeroPeakOffset * channelResoltionKv;
        this.MnFWHMKv = mnFwhmKv;
        // Fixed from data.Length at construction; it must be kept in step by hand if Points is
        // replaced.
        this.NumChannels = data.Length;
    }

    /// <summary>
    /// The energy in keV represented by each channel of a spectrum.
    /// </summary>
    public virtual double EnergyPerChannelKeV { get; set; }

    /// <summary>
    /// The incident beam energy in keV used to acquire this spectrum.
    /// </summary>
    public virtual double BeamKeV { get; set; }

    /// <summary>
    /// This is the channel number that corresponds to 0 keV (incident beam energy).  
    /// A typical value here would be 10.
    /// </summary>
    public virtual int ZeroPeakChannelOffset { get; set; }

    /// <summary>
    /// This is the offset in keV that corresponds to 0 keV (incident beam energy).  
    /// A typical value here would be -0.040.
    /// </summary>
    public virtual double? ZeroPeakEnergyOffsetKeV { get; set; }

    /// <summary>
    /// An array of numbers where each element in the array is a channel count.
    /// </summary>
    public virtual long[] Points { get; set; }

    /// <summary>
    /// This is essentially the same as the count of the Points array but is included as an independent value because it is very often needed independently.
    /// </summary>
    public virtual int NumChannels { get; set; }

    /// <summary>
    /// DEPRECATED.
    /// The number of seconds of live time that for this spectrum, if no value is supplied then the client should assume 1.
    /// </summary>
    public virtual double? LiveTime { get; set; }

    /// <summary>
    /// The number of seconds of real time that it took for this spectrum to be acquired.
    /// </summary>
    public virtual double? RealTime { get; set; }

    /// <summary>
    /// DEPRECATED.
    /// The Manganese kV line width (FWHM) to be used with this spectrum.
    /// </summary>
    public virtual double? MnFWHMKv { get; set; }
}

namespace QemScan.Measurement.XraySpectrumAnalysis
{
    public class SpectrumProcessing
    {
        public SpectrumProcessing()
        {
        }
    }
}
