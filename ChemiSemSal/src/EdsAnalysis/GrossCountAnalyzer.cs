/*
 * Produces gross count element maps from a data file, keeping one engine alive across calls. Each
 * analysis runs on the thread pool under a single lock. It checks disposal, then either rebuilds
 * the engine (when none exists or the maps binning changed) or only pushes a new coloring config
 * to the existing one, then renders and collects one map per configured element. Dispose takes the
 * same lock, so it waits for a running analysis, and any later analysis faults with
 * ObjectDisposedException.
 */
using ChemiSemSal.ComAdapters;
using ChemiSemSal.EdsAnalysis.Interface;
using ChemiSemSal.Utilities;
using Common.ComAdapters;
using System;
using System.Linq;
using System.Threading.Tasks;
using BraroTec.Microanalysis.gen;

namespace ChemiSemSal.EdsAnalysis
{
    internal class GrossCountAnalyzer : IDisposable
    {
        public GrossCountAnalyzer(
            string dataFilePath,
            AspectRatioType aspectRatio)
        {
            _dataFilePath = dataFilePath;
            _engineResolution = GetEngineResolution(aspectRatio);
        }

        /// <summary>
        /// A lock statement cannot contain an await, so preparation is blocked on with Wait while
        /// the lock is held. A preparation failure therefore faults the returned task with an
        /// AggregateException.
        /// </summary>
        public Task<GrossCountAnalysisResult> AnalyzeAsync(GrossCountAnalysisParameters parameters, IElementColoringConfig[] elements)
        {
            return Task.Run(() =>
            {
                lock (_mutex)
                {
                    EnsureValidUnsafe();

                    PrepareEngineUnsafeAsync(parameters, elements).Wait();

                    return GetAnalysisResultUnsafe();
                }
            });
        }

        public void Dispose()
        {
            lock (_mutex)
            {
                if (!_disposed)
                {
                    _engine?.Dispose();
                    _disposed = true;
                }
            }
        }

        /// <summary>
        /// _lastMapsBinning starts null, so the first call always counts as a binning change.
        /// </summary>
        private async Task PrepareEngineUnsafeAsync(GrossCountAnalysisParameters parameters, IElementColoringConfig[] elements)
        {
            // Check if parameters has changed since last engine creation
            var mapsBinningChanged = _lastMapsBinning != parameters.MapsBinning;

            if (mapsBinningChanged)
            {
                _lastMapsBinning = parameters.MapsBinning;
            }

            // Binning is fixed at engine creation, so a new binning or a missing engine forces a
            // rebuild. Otherwise only the element set is updated in place.
            if (_engine == null || mapsBinningChanged)
            {
                // By implementation engine settings can only be set via factory method, we need to recreate engine
                _engine?.Dispose();
                // The field is cleared before the awaited creation. If creation throws, no
                // disposed adapter is left behind, and the next call rebuilds because _engine is
                // null.
                _engine = null;
                _engine = await EngineFactory.CreateGrossCountEngineAsync(_dataFilePath, parameters, elements, _engineResolution);
            }
            else
            {
                // The existing engine receives the new element set through SetColoringConfig. That
                // call is handed the promise, and this method waits for its future before
                // returning.
                var coloringConfig = ComClasses.Create<IGrossCountColoringConfig>(typeof(GrossCountColoringConfigClass), c => c.Elements = elements);
                using (var promise = new PromiseAdapter())
                using (var future = promise.Future)
                {
                    promise.Call(p =>
                    {
                        _engine.Call(e =>
                        {
                            e.SetColoringConfig(coloringConfig, p);
                        });
                    });

                    await future.WaitAsync();
                }
            }
        }

        /// <summary>
        /// Renders the current engine and builds one map per element of the images' coloring
        /// config. Each map carries the atomic number, the converted image and that element's
        /// maximum value.
        /// </summary>
        private GrossCountAnalysisResult GetAnalysisResultUnsafe()
        {
            return _engine.Call(engine =>
            {
                engine.Render();
                using (var imagesAdapter = new ComAdapter<IGrossCountEngineImages>(
                        (IGrossCountEngineImages)engine.AcquireImages()))
                {
                    return imagesAdapter.Call(images =>
                    {
                        // Select is lazy, but the result constructor copies it with ToList. So
                        // every element image is read before the images adapter is disposed at the
                        // end of the using block.
                        return new GrossCountAnalysisResult(
                            images.ColoringConfig.Elements.Select(
                                element =>
                                {
                                    var maImage = images.GetElementImage(element.AtomicNumber, element.LineFamily, out var elementMetadata);
                                    return new GrossCountMap(
                                        (int)element.AtomicNumber,
                                        maImage.ToImage(),
                                        elementMetadata.MaxValue);
                                }));
                    });
                }
            });
        }

        /// <summary>
        /// The engine always works at the factor-1 map resolution for the aspect ratio; binning
        /// reaches it separately through the engine parameters.
        /// </summary>
        private static MaResolution GetEngineResolution(AspectRatioType aspectRatioType)
        {
            var factor1MapResolution = ResolutionHelper.MapBinningFactorToMapResolution(1, aspectRatioType);
            return new MaResolution()
            {
                Width = (ushort)factor1MapResolution.Width,
                Height = (ushort)factor1MapResolution.Height
            };
        }

        private void EnsureValidUnsafe()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(GetType().Name + " was already disposed.");
            }
        }

        private readonly string _dataFilePath;
        private readonly MaResolution _engineResolution;
        /// <summary>
        /// Guards _engine, _lastMapsBinning and _disposed. Every analysis and Dispose run under it.
        /// </summary>
        private readonly object _mutex = new object();

        /// <summary>
        /// Null until the first analysis. It is owned here and disposed on rebuild or in Dispose.
        /// </summary>
        private ComAdapter<IGrossCountEngine> _engine;
        /// <summary>
        /// The binning the current engine was created with. It is compared on each analysis to
        /// decide whether to rebuild.
        /// </summary>
        private int? _lastMapsBinning;
        private bool _disposed;
    }
}
