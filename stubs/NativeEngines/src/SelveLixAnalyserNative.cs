// Stand-in for the native SelveLix spectrum-matching engine (SelveLixAnalyserNative, its CandidateSolution results and
// the std::wstring ids they carry). References are normalised spectra grouped into named candidates (solid solutions);
// a spectrum is fitted by non-negative least squares against each enabled candidate and each enabled pair of them,
// above the zero-peak cut-off, and the fits are ranked by how much of the spectrum they explain.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace std
{
    /// <summary>A native wide string: the id of its text in the engine's string table.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct basic_string
    {
        internal long id;
        internal static readonly ConcurrentDictionary<long, string> Texts = new ConcurrentDictionary<long, string>();
        private static long lastId;

        internal static basic_string Of(string text)
        {
            var s = new basic_string { id = Interlocked.Increment(ref lastId) };
            Texts[s.id] = text;
            return s;
        }
    }
}

namespace Rendario.XrayAnalysis.SelveLixAnalysis
{
    /// <summary>One ranked fit: the references used with their amounts, and how well they explain the spectrum.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CandidateSolution
    {
        internal long id;
        internal static readonly ConcurrentDictionary<long, Result> Results = new ConcurrentDictionary<long, Result>();

        internal sealed class Result
        {
            public std.basic_string[] ReferenceIds;
            public double[] Amounts;
            public std.basic_string[] CandidateNames;
            public float Match;
            public double Error;
            public IntPtr Strings;
        }

        private Result R => Results[id];

        /// <summary>Share of the spectrum explained, 0 to 1.</summary>
        public float GetPosteriorProbability() => R.Match;

        /// <summary>Sum of squared count residuals.</summary>
        public double GetError() => R.Error;

        public int GetCombinationSize() => R.CandidateNames.Length;

        public int GetReferenceCount() => R.ReferenceIds.Length;

        public std.basic_string* GetReferenceId(int index) => (std.basic_string*)R.Strings + index;

        public double GetReferenceAmount(int index) => R.Amounts[index];

        public std.basic_string* GetCandidateName(int index) => (std.basic_string*)R.Strings + R.ReferenceIds.Length + index;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SelveLixAnalyserNative
    {
        private static readonly ConcurrentDictionary<long, Engine> Engines = new ConcurrentDictionary<long, Engine>();
        private static long lastId;
        private long id;

        private sealed class Reference
        {
            public string Id;
            public double[] Shape;
        }

        private sealed class Engine
        {
            public double EnergyPerChannelKeV = 0.01;
            public float ZeroPeakCutoffKeV = 0.1f;
            public readonly Dictionary<string, Reference> References = new Dictionary<string, Reference>();
            public readonly Dictionary<string, List<string>> Candidates = new Dictionary<string, List<string>>();
            public readonly HashSet<string> Enabled = new HashSet<string>();
            public readonly List<long> Results = new List<long>();
        }

        public static SelveLixAnalyserNative Create()
        {
            var created = new SelveLixAnalyserNative { id = Interlocked.Increment(ref lastId) };
            Engines[created.id] = new Engine();
            return created;
        }

        public void Destroy()
        {
            if (Engines.TryRemove(id, out var engine)) ReleaseResults(engine);
        }

        private Engine E => Engines[id];

        public void ClearReferences()
        {
            E.References.Clear();
            E.Candidates.Clear();
            E.Enabled.Clear();
        }

        public void SetEnergyPerChannelKeV(double value) => E.EnergyPerChannelKeV = value;

        public float ZeroPeakCutoffKeV() => E.ZeroPeakCutoffKeV;

        public void ZeroPeakCutoffKeV(float value) => E.ZeroPeakCutoffKeV = value;

        /// <summary>Stores a reference spectrum, scaled to unit total.</summary>
        public void AddReference(char* referenceId, long* counts, int channels)
        {
            double total = 0;
            for (int i = 0; i < channels; i++) total += counts[i];
            var shape = new double[channels];
            for (int i = 0; i < channels; i++) shape[i] = total > 0 ? counts[i] / total : 0;
            var key = new string(referenceId);
            E.References[key] = new Reference { Id = key, Shape = shape };
        }

        /// <summary>A named candidate made of references already added; candidates start enabled.</summary>
        public void AddCandidate(char* name, char** referenceIds, int count)
        {
            var members = new List<string>();
            for (int i = 0; i < count; i++) members.Add(new string(referenceIds[i]));
            var key = new string(name);
            E.Candidates[key] = members;
            E.Enabled.Add(key);
        }

        public void SetCandidateEnabled(char* name, bool enabled)
        {
            var key = new string(name);
            if (enabled) E.Enabled.Add(key); else E.Enabled.Remove(key);
        }

        public bool IsCandidateEnabled(char* name) => E.Enabled.Contains(new string(name));

        /// <summary>
        /// Fits counts against every enabled candidate not in the excluded list (null-terminated
        /// names) and, when maxCandidatesPerFit is 2 or more, every pair of them. Results are
        /// ranked best first and stay valid until the next Analyse or the engine's destruction.
        /// </summary>
        public int Analyse(long* counts, int channels, char** excluded, int excludedCount, int maxCandidatesPerFit)
        {
            var engine = E;
            ReleaseResults(engine);
            var skip = new HashSet<string>();
            for (int i = 0; i < excludedCount; i++) skip.Add(new string(excluded[i]));
            var names = engine.Candidates.Keys.Where(n => engine.Enabled.Contains(n) && !skip.Contains(n)).OrderBy(n => n).ToList();

            int first = (int)Math.Ceiling(engine.ZeroPeakCutoffKeV / engine.EnergyPerChannelKeV);
            var measured = new double[channels];
            for (int i = 0; i < channels; i++) measured[i] = i < first ? 0 : counts[i];
            double measuredTotal = measured.Sum();

            var fits = new List<CandidateSolution.Result>();
            var combinations = names.Select(n => new[] { n }).ToList();
            if (maxCandidatesPerFit >= 2)
                for (int a = 0; a < names.Count; a++)
                    for (int b = a + 1; b < names.Count; b++)
                        combinations.Add(new[] { names[a], names[b] });

            foreach (var combination in combinations)
            {
                var members = combination.SelectMany(n => engine.Candidates[n]).Distinct()
                    .Where(engine.References.ContainsKey).Select(m => engine.References[m]).ToList();
                if (members.Count == 0) continue;
                var amounts = NativeEngines.LeastSquares.NonNegative(members.Select(m => m.Shape).ToList(), measured, first, 1e-15);
                double error = 0, absolute = 0;
                for (int i = first; i < channels; i++)
                {
                    double model = 0;
                    for (int m = 0; m < members.Count; m++)
                        model += amounts[m] * (i < members[m].Shape.Length ? members[m].Shape[i] : 0);
                    error += (measured[i] - model) * (measured[i] - model);
                    absolute += Math.Abs(measured[i] - model);
                }
                fits.Add(new CandidateSolution.Result
                {
                    ReferenceIds = members.Select(m => std.basic_string.Of(m.Id)).ToArray(),
                    Amounts = amounts.Select(x => measuredTotal > 0 ? x / measuredTotal : 0).ToArray(),
                    CandidateNames = combination.Select(std.basic_string.Of).ToArray(),
                    Match = measuredTotal > 0 ? (float)Math.Max(0, 1 - absolute / measuredTotal) : 0f,
                    Error = error
                });
            }

            // Best first; a single candidate beats a pair that explains no more of the spectrum.
            foreach (var fit in fits.OrderByDescending(f => f.Match).ThenBy(f => f.CandidateNames.Length))
            {
                var strings = fit.ReferenceIds.Concat(fit.CandidateNames).ToArray();
                fit.Strings = Marshal.AllocHGlobal(sizeof(std.basic_string) * Math.Max(1, strings.Length));
                for (int i = 0; i < strings.Length; i++) ((std.basic_string*)fit.Strings)[i] = strings[i];
                long resultId = Interlocked.Increment(ref lastId);
                CandidateSolution.Results[resultId] = fit;
                engine.Results.Add(resultId);
            }
            return engine.Results.Count;
        }

        /// <summary>The index-th ranked result of the last Analyse.</summary>
        public CandidateSolution GetResult(int index) => new CandidateSolution { id = E.Results[index] };

        private static void ReleaseResults(Engine engine)
        {
            foreach (var resultId in engine.Results)
            {
                if (!CandidateSolution.Results.TryRemove(resultId, out var result)) continue;
                Marshal.FreeHGlobal(result.Strings);
                foreach (var s in result.ReferenceIds.Concat(result.CandidateNames))
                        std.basic_string.Texts.TryRemove(s.id, out _);
            }
            engine.Results.Clear();
        }
    }
}
