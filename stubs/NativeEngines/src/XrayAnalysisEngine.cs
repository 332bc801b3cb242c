// Stand-in for the native iDiscover X-ray analysis engine (Rendario::iDiscover::XraySpectrumAnalysis::XrayAnalysisEngine)
// behind QemScan's SpectralAnalysisEngine. It keeps one reference spectrum per element, derives working spectra
// broadened to the calibrated Mn FWHM, and quantifies a spectrum by a non-negative least-squares fit of the enabled
// working spectra above the minimum template energy: each element's share of the fitted counts is its peak ratio.
// No ZAF physics: correction factors are 1.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;

namespace Rendario.iDiscover.XraySpectrumAnalysis
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct XrayAnalysisEngine
    {
        private static readonly ConcurrentDictionary<long, Engine> Engines = new ConcurrentDictionary<long, Engine>();
        private static long lastId;
        private long id;

        private sealed class Template
        {
            public double[] Counts;
            public double EnergyPerChannelKeV, BeamKeV;
            public int ZeroPeakChannelOffset;
            public double? MnFwhmKv;
        }

        private sealed class Engine
        {
            public ISemConfiguration Configuration;
            public SortedDictionary<int, Template> References = new SortedDictionary<int, Template>();
            public SortedDictionary<int, Template> Working = new SortedDictionary<int, Template>();
            public Dictionary<int, bool> Enabled = new Dictionary<int, bool>();
            public double MinimumTemplateEnergyKv;
            public double MinimumConcentrationPercent = 0.05;
            public double LiveTimeCalibration = 1.0;
            public double MnFwhmKv = double.NaN;

            public Engine Copy() => new Engine
            {
                Configuration = Configuration,
                References = new SortedDictionary<int, Template>(References),
                Working = new SortedDictionary<int, Template>(Working),
                Enabled = new Dictionary<int, bool>(Enabled),
                MinimumTemplateEnergyKv = MinimumTemplateEnergyKv,
                MinimumConcentrationPercent = MinimumConcentrationPercent,
                LiveTimeCalibration = LiveTimeCalibration,
                MnFwhmKv = MnFwhmKv
            };
        }

        private static Engine Of(XrayAnalysisEngine* engine) => Engines[engine->id];

        public static void Construct(XrayAnalysisEngine* engine)
        {
            engine->id = Interlocked.Increment(ref lastId);
            Engines[engine->id] = new Engine();
        }

        public static void Destroy(XrayAnalysisEngine* engine) => Engines.TryRemove(engine->id, out _);

        public static void CopyFrom(XrayAnalysisEngine* engine, XrayAnalysisEngine* source) => Engines[engine->id] = Of(source).Copy();

        private static Template TemplateOf<T>(ISpectrumForClassification<T> spectrum) => new Template
        {
            Counts = spectrum.Points.Select(p => Convert.ToDouble(p)).ToArray(),
            EnergyPerChannelKeV = spectrum.EnergyPerChannelKeV,
            BeamKeV = spectrum.BeamKeV,
            ZeroPeakChannelOffset = spectrum.ZeroPeakChannelOffset,
            MnFwhmKv = spectrum.MnFWHMKv
        };

        private static void SetTemplates<T>(XrayAnalysisEngine* engine, ISemConfiguration configuration, IEnumerable<KeyValuePair<int, ISpectrumForClassification<T>>> spectra)
        {
            var e = Of(engine);
            e.Configuration = configuration;
            e.References = new SortedDictionary<int, Template>(spectra.ToDictionary(s => s.Key, s => TemplateOf(s.Value)));
            e.Working = new SortedDictionary<int, Template>(e.References);
            e.Enabled = e.References.Keys.ToDictionary(z => z, z => true);
            if (!double.IsNaN(e.MnFwhmKv)) Calibrate(engine, e.MnFwhmKv);
        }

        public static void SetReferencesForConfiguration(XrayAnalysisEngine* engine, ISemConfiguration configuration, IDictionary<int, ISpectrumForClassification<long>> spectra) =>
            SetTemplates(engine, configuration, spectra);

        public static void SetTemplates_Obsolete(XrayAnalysisEngine* engine, ISemConfiguration configuration, SortedList<int, ISpectrumForClassification<double>> spectra) =>
            SetTemplates(engine, configuration, spectra);

        public static ISemConfiguration Configuration(XrayAnalysisEngine* engine) => Of(engine).Configuration;

        /// <summary>
        /// Working spectra become the references broadened by a Gaussian so that their Mn FWHM
        /// matches mnFwhmKv; a reference already that wide or wider is used as it is.
        /// </summary>
        public static void Calibrate(XrayAnalysisEngine* engine, double mnFwhmKv)
        {
            var e = Of(engine);
            e.MnFwhmKv = mnFwhmKv;
            e.Working = new SortedDictionary<int, Template>();
            foreach (var reference in e.References)
            {
                var t = reference.Value;
                double from = t.MnFwhmKv ?? 0;
                double extraSigmaChannels = mnFwhmKv > from && t.EnergyPerChannelKeV > 0
                    ? Math.Sqrt(mnFwhmKv * mnFwhmKv - from * from) / 2.3548 / t.EnergyPerChannelKeV
                    : 0;
                e.Working[reference.Key] = new Template
                {
                    Counts = Broaden(t.Counts, extraSigmaChannels),
                    EnergyPerChannelKeV = t.EnergyPerChannelKeV,
                    BeamKeV = t.BeamKeV,
                    ZeroPeakChannelOffset = t.ZeroPeakChannelOffset,
                    MnFwhmKv = Math.Max(from, mnFwhmKv)
                };
            }
        }

        private static double[] Broaden(double[] counts, double sigma)
        {
            if (sigma < 0.05) return (double[])counts.Clone();
            int half = (int)Math.Ceiling(3 * sigma);
            var kernel = Enumerable.Range(-half, 2 * half + 1).Select(k => Math.Exp(-k * k / (2 * sigma * sigma))).ToArray();
            double sum = kernel.Sum();
            var result = new double[counts.Length];
            for (int i = 0; i < counts.Length; i++)
                for (int k = -half; k <= half; k++)
                    if (i + k >= 0 && i + k < counts.Length)
                        result[i] += counts[i + k] * kernel[k + half] / sum;
            return result;
        }

        public static double MnFwhmKv(XrayAnalysisEngine* engine) => Of(engine).MnFwhmKv;

        public static IDictionary<int, ISpectrumForClassification<long>> References(XrayAnalysisEngine* engine, bool working) =>
            (working ? Of(engine).Working : Of(engine).References).ToDictionary(t => t.Key, t => (ISpectrumForClassification<long>)new TemplateSpectrum<long>(t.Value.BeamKeV,
                t.Value.EnergyPerChannelKeV, t.Value.Counts.Select(c => (long)Math.Round(c)).ToArray(), t.Value.ZeroPeakChannelOffset, t.Value.MnFwhmKv));

        public static IReadOnlyCollection<uint> AtomicNumbers(XrayAnalysisEngine* engine) => Of(engine).References.Keys.Select(z => (uint)z).ToList();

        public static IDictionary<int, bool> EnabledElements(XrayAnalysisEngine* engine) => new Dictionary<int, bool>(Of(engine).Enabled);

        /// <summary>Elements not named keep their state.</summary>
        public static void EnabledElements(XrayAnalysisEngine* engine, IDictionary<int, bool> enabled)
        {
            var e = Of(engine);
            foreach (var element in enabled)
                if (e.References.ContainsKey(element.Key))
                    e.Enabled[element.Key] = element.Value;
        }

        public static double MinimumTemplateEnergyKv(XrayAnalysisEngine* engine) => Of(engine).MinimumTemplateEnergyKv;

        public static void MinimumTemplateEnergyKv(XrayAnalysisEngine* engine, double value) => Of(engine).MinimumTemplateEnergyKv = value;

        public static void MinimumConcentrationPercent(XrayAnalysisEngine* engine, double value) => Of(engine).MinimumConcentrationPercent = value;

        public static double LiveTimeCalibration(XrayAnalysisEngine* engine) => Of(engine).LiveTimeCalibration;

        public static void LiveTimeCalibration(XrayAnalysisEngine* engine, double value) => Of(engine).LiveTimeCalibration = value;

        public static IReadOnlyCollection<Composition> DoQuant(XrayAnalysisEngine* engine, ISpectrumForClassification<long> spectrum) =>
            Quantify(Of(engine), spectrum.Points.Select(p => (double)p).ToArray(), spectrum.EnergyPerChannelKeV);

        public static IReadOnlyCollection<Composition> DoQuant(XrayAnalysisEngine* engine, ISpectrumForClassification<double> spectrum) =>
            Quantify(Of(engine), spectrum.Points, spectrum.EnergyPerChannelKeV);

        private static ElementalPeak LineFamily(int z) => z < 33 ? ElementalPeak.K : z < 72 ? ElementalPeak.L : ElementalPeak.M;

        /// <summary>One composition: each enabled element's share of the fitted counts, elements under the minimum concentration left out.</summary>
        private static IReadOnlyCollection<Composition> Quantify(Engine e, double[] counts, double energyPerChannelKeV)
        {
            var elements = e.Working.Where(t => e.Enabled.TryGetValue(t.Key, out var on) && on).ToList();
            if (elements.Count == 0) return new List<Composition>();
            if (elements.Any(t => Math.Abs(t.Value.EnergyPerChannelKeV - energyPerChannelKeV) > 1e-9 || t.Value.Counts.Length != counts.Length))
                throw new NotSupportedException("The spectrum's channels do not match the element references");

            int first = energyPerChannelKeV > 0 ? (int)Math.Ceiling(e.MinimumTemplateEnergyKv / energyPerChannelKeV) : 0;
            var columns = elements.Select(t => Normalise(t.Value.Counts)).ToList();
            var amounts = NativeEngines.LeastSquares.NonNegative(columns, counts, first, 1e-18);
            double total = amounts.Sum();
            double measured = 0, residual = 0;
            for (int i = first; i < counts.Length; i++)
            {
                double model = 0;
                for (int c = 0; c < columns.Count; c++) model += amounts[c] * columns[c][i];
                measured += Math.Abs(counts[i]);
                residual += Math.Abs(counts[i] - model);
            }

            var composition = new Composition { Confidence = measured > 0 ? Math.Max(0, 1 - residual / measured) : 0 };
            for (int c = 0; c < elements.Count; c++)
            {
                double share = total > 0 ? amounts[c] / total : 0;
                if (share * 100 < e.MinimumConcentrationPercent || share <= 0) continue;
                int z = elements[c].Key;
                composition.MineralComposition.Add(z, new ElementalData(new ZafFactor(1, 1, 1), new PeakComposition(LineFamily(z), share), share * 100));
            }
            return new List<Composition> { composition };
        }

        /// <summary>Sum of the templates, each scaled to unit total, weighted by ratio and multiplied by totalCounts.</summary>
        public static ISpectrumForClassification<double> GenerateSpectrum(XrayAnalysisEngine* engine, IDictionary<int, double> elementalPeakRatio, double totalCounts, bool fromWorkingSpectra)
        {
            var e = Of(engine);
            var templates = fromWorkingSpectra ? e.Working : e.References;
            var first = templates.Values.First();
            var points = new double[first.Counts.Length];
            foreach (var ratio in elementalPeakRatio)
            {
                var shape = Normalise(templates[ratio.Key].Counts);
                for (int i = 0; i < points.Length; i++) points[i] += ratio.Value * shape[i] * totalCounts;
            }
            return new TemplateSpectrum<double>(first.BeamKeV, first.EnergyPerChannelKeV, points, first.ZeroPeakChannelOffset, fromWorkingSpectra ? e.MnFwhmKv : first.MnFwhmKv);
        }

        private static double[] Normalise(double[] counts)
        {
            double sum = counts.Sum();
            return counts.Select(c => sum > 0 ? c / sum : 0).ToArray();
        }
    }

    /// <summary>A spectrum the engine hands back (references, working and generated spectra).</summary>
    public class TemplateSpectrum<T> : ISpectrumForClassification<T>
    {
        public TemplateSpectrum(double beamKeV, double energyPerChannelKeV, T[] points, int zeroPeakChannelOffset, double? mnFwhmKv)
        {
            BeamKeV = beamKeV;
            EnergyPerChannelKeV = energyPerChannelKeV;
            Points = points;
            NumChannels = points.Length;
            ZeroPeakChannelOffset = zeroPeakChannelOffset;
            ZeroPeakEnergyOffsetKeV = -zeroPeakChannelOffset * energyPerChannelKeV;
            MnFWHMKv = mnFwhmKv;
        }

        public double BeamKeV { get; }
        public double EnergyPerChannelKeV { get; }
        public int NumChannels { get; }
        public int ZeroPeakChannelOffset { get; }
        public double? ZeroPeakEnergyOffsetKeV { get; }
        public double? LiveTime { get; set; }
        public double? RealTime { get; set; }
        public double? MnFWHMKv { get; }
        public T[] Points { get; }
    }
}
