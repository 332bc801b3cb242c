/*
 * Runs quantitative EDS analysis for one data file, either on a regular grid or guided by a tile
 * image (HFS). Both entry points take the mutex on a pool thread, build or reuse a cached quant
 * engine in PrepareEngineUnsafeAsync, then render and collect per-element maps in
 * GetAnalysisResultUnsafe. The engine is rebuilt only when the requested mode differs from its
 * segmentation config; otherwise just its coloring config and element share type change. The
 * metadata adapter passed in becomes owned here and is disposed with this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ChemiSemSal.ComAdapters;
using ChemiSemSal.EdsAnalysis.Interface;
using ChemiSemSal.Utilities;
using Common.ComAdapters;
using BraroTec.Microanalysis.gen;

namespace ChemiSemSal.EdsAnalysis
{
    internal class QuantAnalyzer : IDisposable
    {
        private readonly object _mutex = new object();

        private readonly string _dataFilePath;
        private readonly ComAdapter<IQuantMetadata> _quantMetadata;
        private readonly Resolution _tileResolution;

        /// <summary>
        /// Null until the first analysis and after a mode switch; created lazily by
        /// PrepareEngineUnsafeAsync.
        /// </summary>
        private ComAdapter<IQuantEngine> _engine;
        private bool _disposed;

        public QuantAnalyzer(string dataFilePath, ComAdapter<IQuantMetadata> quantMetadata, Resolution tileResolution)
        {
            _dataFilePath = dataFilePath;
            _quantMetadata = quantMetadata;
            _tileResolution = tileResolution;
        }

        #region API

        public Task<QuantAnalysisResult> AnalyzeRegularAsync(QuantAnalysisParameters parameters,
            IElementColoringConfig[] elements)
        {
            return Task.Run(() =>
            {
                lock (_mutex)
                {
                    EnsureValidUnsafe();

                    // Wait blocks this pool thread while it holds the mutex; the awaited
                    // continuations don't take the lock, so they finish on other threads and whole
                    // analyses stay serialized. Failures surface here wrapped in an
                    // AggregateException.
                    PrepareEngineUnsafeAsync(parameters, elements).Wait();

                    return GetAnalysisResultUnsafe();
                }
            });
        }

        public Task<QuantAnalysisResult> AnalyzeHfsAsync(QuantAnalysisParameters parameters,
            IElementColoringConfig[] elements, Image tileImage)
        {
            return Task.Run(() =>
            {
                lock (_mutex)
                {
                    EnsureValidUnsafe();

                    // Checked before any engine work, so a mismatched image leaves the cached
                    // engine untouched.
                    CheckTileImageResolution(tileImage, _tileResolution);

                    PrepareEngineUnsafeAsync(parameters, elements, tileImage).Wait();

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
                    _quantMetadata.Dispose();

                    _disposed = true;
                }
            }
        }

        #endregion

        #region Private methods

        private static void CheckTileImageResolution(Image tileImage, Resolution expectedResolution)
        {
            // Compared with Resolution's inequality operator; a 1024 x 884 image against an
            // expected 512 x 442 throws with both sizes in the message.
            if (tileImage.Resolution != expectedResolution)
            {
                int width = tileImage.Resolution.Width;
                int height = tileImage.Resolution.Height;

                int expectedWidth = expectedResolution.Width;
                int expectedHeight = expectedResolution.Height;

                throw new InvalidOperationException($"Provided tile image has wrong resolution ({width} x {height}), " +
                                                    $"expected resolution is {expectedWidth} x {expectedHeight}.");
            }
        }

        private async Task PrepareEngineUnsafeAsync(QuantAnalysisParameters parameters, IElementColoringConfig[] elements, Image tileImage = null)
        {
            // Runs first so a mode switch drops the old engine and the null branch below builds a
            // new one.
            ClearEngineIfNeededUnsafe(tileImage);

            if (_engine == null)
            {
                if (tileImage == null)
                {
                    // Regular mode is sized from the stored tile resolution; the HFS branch below
                    // takes the tile image instead. The factory's task is returned through Call
                    // and awaited afterwards.
                    _engine = await _quantMetadata.Call(metadata =>
                        EngineFactory.CreateQuantEngineRegularAsync(_dataFilePath, parameters, elements, metadata, _tileResolution));
                }
                else
                {
                    _engine = await _quantMetadata.Call(metadata =>
                        EngineFactory.CreateQuantEngineHfsAsync(_dataFilePath, parameters, elements, metadata, tileImage));
                }
            }
            else
            {
                // Reuse path: only the element list, its colors and the share type derived from
                // the map type change, so the existing engine keeps its segmentation.
                var coloringConfig = ComClasses.Create<IQuantColoringConfig>(typeof(QuantColoringConfigClass), c => c.Elements = elements);

                var elementShareType = parameters.MapsType.ToElementShareType();

                using (PromiseAdapter promise = new PromiseAdapter())
                {
                    using (FutureAdapter future = promise.Future)
                    {
                        // The promise is handed to the engine along with the new coloring config,
                        // and awaiting its future makes this method finish, and rendering start,
                        // only after the engine has resolved it.
                        promise.Call(p =>
                        {
                            _engine.Call(e =>
                            {
                                e.SetElementShareType(elementShareType);
                                e.SetColoringConfig(coloringConfig, p);
                            });
                        });

                        await future.WaitAsync();
                    }
                }
            }
        }

        private void ClearEngineIfNeededUnsafe(Image tileImage)
        {
            if (_engine != null)
            {
                ISegmentationConfig config = _engine.Call(e => e.SegmentationConfig);

                // Worked case: a cached engine with a regular config and a non-null tile image is
                // disposed and rebuilt as HFS; a config of neither type is kept.
                bool configRegularity = config is IRegularSegmentationConfig;
                bool configHfs = config is IHfsSegmentationConfig;
                bool imageHfs = tileImage != null;

                if ((imageHfs && configRegularity) || (!imageHfs && configHfs))
                {
                    _engine.Dispose();
                    _engine = null;
                }
            }
        }

        /// <summary>
        /// Renders the current engine state, then reads images from the acquired image set; the
        /// images adapter is released when the lambda returns.
        /// </summary>
        private QuantAnalysisResult GetAnalysisResultUnsafe()
        {
            return _engine.Call(engine =>
            {
                engine.Render();

                using (ComAdapter<IQuantEngineImages> images = new ComAdapter<IQuantEngineImages>((IQuantEngineImages) engine.AcquireImages()))
                {
                    return images.Call(i =>
                    {
                        // One QuantMap per element in the images' coloring config, carrying the
                        // atomic number, the converted image and the intensity and normalization
                        // factor returned through the out parameter.
                        IEnumerable<QuantMap> maps = i.ColoringConfig.Elements.Select(
                            element =>
                            {
                                IMaImage image = i.GetElementImage(element.AtomicNumber,
                                    out IQuantElementImageMetadata metadata);
                                return new QuantMap((int) element.AtomicNumber, image.ToImage(), metadata.Intensity,
                                    metadata.NormalizationFactor);
                            });

                        return new QuantAnalysisResult(maps);
                    });
                }
            });
        }

        private void EnsureValidUnsafe()
        {
            // Raised inside Task.Run, so callers see a faulted task rather than a synchronous
            // throw.
            if (_disposed)
                throw new ObjectDisposedException($"{GetType().Name} was already disposed.");
        }

        #endregion
    }
}
