/*
 * Opens one tile's EDS data folder and runs quantitative and gross-count analyses on it. The
 * constructor checks the stream file, loads quant metadata, builds a periodic table from its beam
 * energy and overvoltage, creates both analyzers and reads the total count once. Analyze turns
 * element definitions into coloring configs, starts whichever analyses have parameters, and waits
 * for them under the mutex, so analyses of one tile don't overlap. Dispose releases the periodic
 * table and both analyzers, once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ChemiSemSal.ComAdapters;
using ChemiSemSal.EdsAnalysis.Interface;
using ChemiSemSal.Services;
using ChemiSemSal.Utilities;
using Common.ComAdapters;
using BraroTec.Microanalysis.gen;

namespace ChemiSemSal.EdsAnalysis
{
    public class TileAnalysis : ITileAnalysis
    {
        private readonly object _mutex = new object();

        private readonly PeriodicTable _periodicTable;
        private readonly GrossCountAnalyzer _grossCountAnalyzer;
        private readonly QuantAnalyzer _quantAnalyzer;

        private bool _disposed;

        public TileAnalysis(string dataPath, Resolution tileResolution)
        {
            ObjectsLifeTimeTracker.NotifyObjectCreated(this);

            // The stream file is looked up directly inside dataPath; if it is missing the
            // constructor throws before any metadata is loaded.
            string dataFilePath = dataPath + "\\" + "stream.ced";
            if (!File.Exists(dataFilePath))
            {
                throw new InvalidOperationException($"EDS data file does not exist '{dataFilePath}'.");
            }

            // The metadata adapter is used here for the periodic table and then handed to
            // QuantAnalyzer, which disposes it.
            ComAdapter<IQuantMetadata> quantMetadata = LoadMetadata(dataPath);
            _periodicTable = CreatePeriodicTable(quantMetadata);

            // An unrecognized tile size yields Unsupported, which is passed to the gross-count
            // analyzer as is; QuantAnalyzer instead keeps the exact resolution.
            AspectRatioType aspectRatioType = ResolutionHelper.GetAspectRatioType(tileResolution);

            _grossCountAnalyzer = new GrossCountAnalyzer(dataFilePath, aspectRatioType);
            _quantAnalyzer = new QuantAnalyzer(dataFilePath, quantMetadata, tileResolution);

            // Read once at construction; TotalCounts never changes afterwards.
            TotalCounts = GetTileTotalCounts(dataFilePath);
        }

        public ulong TotalCounts { get; }

        public void Dispose()
        {
            lock (_mutex)
            {
                if (!_disposed)
                {
                    _periodicTable.Dispose();
                    _grossCountAnalyzer.Dispose();
                    _quantAnalyzer.Dispose();

                    ObjectsLifeTimeTracker.NotifyObjectDisposed(this);

                    _disposed = true;
                }
            }
        }

        public Task<IAnalysisResult> Analyze(AnalysisParameters parameters)
        {
            return Task.Run(() => 
            {
                // These stay null when the matching parameters are null, and AnalysisResult then
                // receives null for that part.
                Task<QuantAnalysisResult> quantTask = default;
                QuantAnalysisResult quantResult = default;

                Task<GrossCountAnalysisResult> grossCountTask = default;
                GrossCountAnalysisResult grossCountResult = default;

                lock (_mutex)
                {
                    EnsureValidUnsafe();

                    // Element configs are built once and shared by both analyzers.
                    var elements = CreateElementsConfigUnsafe(parameters.Elements);

                    QuantAnalysisParameters quantParameters = parameters.QuantParameters;
                    if (quantParameters != null)
                    {
                        Image tileImage = quantParameters.TileImage;
                        // A tile image selects the HFS path, whose analyzer rejects images whose
                        // resolution differs from the tile's.
                        if (tileImage != null)
                        {
                            quantTask = _quantAnalyzer.AnalyzeHfsAsync(quantParameters, elements, tileImage);
                        }
                        else
                        {
                            quantTask = _quantAnalyzer.AnalyzeRegularAsync(quantParameters, elements);
                        }
                    }

                    GrossCountAnalysisParameters grossCountParameters = parameters.GrossCountParameters;
                    if (grossCountParameters != null)
                    {
                        grossCountTask = _grossCountAnalyzer.AnalyzeAsync(grossCountParameters, elements);
                    }

                    // Both tasks are started before either result is read, so quant and
                    // gross-count work can run concurrently; Result blocks and rethrows failures
                    // as AggregateException.
                    if (quantTask != null)
                    {
                        quantResult = quantTask.Result;
                    }

                    if (grossCountTask != null)
                    {
                        grossCountResult = grossCountTask.Result;
                    }
                }

                return (IAnalysisResult) new AnalysisResult(quantResult, grossCountResult);
            });
        }

        private static ComAdapter<IQuantMetadata> LoadMetadata(string dataPath)
        {
            // The loader and descriptor are released once the metadata is read; only the returned
            // metadata adapter outlives this method.
            using (ComAdapter<EdsExdirLoader> loader = new ComAdapter<EdsExdirLoader>(MaComFactories.Instance.LoaderFactory.CreateEdsExdirLoader(dataPath)))
            {
                using (ComAdapter<IEdsDescriptor> edsDescriptor = new ComAdapter<IEdsDescriptor>(loader.Call(l => l.LoadDescriptor())))
                {
                    return new ComAdapter<IQuantMetadata>(edsDescriptor.Call(d => d.Metadata));
                }
            }
        }

        private static PeriodicTable CreatePeriodicTable(ComAdapter<IQuantMetadata> QuantMetadata)
        {
            using (ComAdapter<ISceneMetadata> sceneMetadata = new ComAdapter<ISceneMetadata>(QuantMetadata.Call(q => q.Scene)))
            {
                using (ComAdapter<IAnalysisMetadata> analysisMetadata = new ComAdapter<IAnalysisMetadata>(QuantMetadata.Call(q => q.Analysis)))
                {
                    double sceneBeamEnergy = sceneMetadata.Call(s => s.BeamEnergy);
                    double analysisOverVoltage = analysisMetadata.Call(a => a.OverVoltage);
                    // Beam energy is cast to uint, dropping any fraction (15.7 becomes 15), and is
                    // passed twice alongside the overvoltage.
                    return new PeriodicTable(0, (uint)sceneBeamEnergy, (uint)sceneBeamEnergy, analysisOverVoltage);
                }
            }
        }

        private static ulong GetTileTotalCounts(string dataFilePath)
        {
            EdsSpectrumReader reader = MaComFactories.Instance.SpectrumReaderFactory.CreateSpectrumReader(dataFilePath, 2000, 1);
            // Finalize in the finally block releases the reader even if reading Info throws.
            try
            {
                return reader.Info.TotalCounts;
            }
            finally
            {
                reader.Finalize();
            }
        }

        private IElementColoringConfig[] CreateElementsConfigUnsafe(
            IEnumerable<Interface.ElementDefinition> elements)
        {
            // Each definition gets its periodic-table default line, its converted color and
            // Blended set to true; OfType drops any null configs before the array is built.
            IElementColoringConfig[] comElements = elements.Select(element =>
            {
                EdsLineFamily lineFamily = _periodicTable.GetDefaultLine(element.AtomicNumber);

                IElementColoringConfig comElement = ComClasses.Create<IElementColoringConfig>(typeof(ElementColoringConfigClass), c =>
                {
                    c.AtomicNumber = (uint) element.AtomicNumber;
                    c.LineFamily = lineFamily;
                    c.Color = element.Color.ToMaColor();
                    c.Blended = true;
                });

                return comElement;
            }).OfType<IElementColoringConfig>().ToArray();
            return comElements;
        }

        private void EnsureValidUnsafe()
        {
            if (_disposed)
                throw new ObjectDisposedException($"{GetType().Name} was already disposed.");
        }
    }
}
