/*
 * Builds analysis engines from a data file: a gross count engine, and quantification engines using
 * either HFS segmentation driven by an image or regular segmentation without one. Each method
 * takes its COM factories from the MaComFactories singleton. It then builds an engine config whose
 * coloring config lists the requested elements, and engine parameters at the factor-1 map
 * resolution. Finally it calls the engine factory through a PromiseAdapter: the factory call
 * receives the promise, the method awaits the promise's future, and only then wraps the returned
 * engine in a ComAdapter that the caller owns and must dispose.
 */
using ChemiSemSal.ComAdapters;
using ChemiSemSal.EdsAnalysis.Interface;
using ChemiSemSal.Utilities;
using Common.ComAdapters;
using System.Threading.Tasks;
using BraroTec.Microanalysis.gen;

namespace ChemiSemSal.EdsAnalysis
{
    internal static class EngineFactory
    {
        /// <summary>
        /// Here the maps binning goes into the engine parameters at creation, so a different
        /// binning needs a new engine. The resolution comes from the caller rather than being
        /// derived from an image.
        /// </summary>
        public static async Task<ComAdapter<IGrossCountEngine>> CreateGrossCountEngineAsync(
            string dataFilePath,
            GrossCountAnalysisParameters parameters,
            IElementColoringConfig[] elements,
            MaResolution engineResolution)
        {
            // Initialize factories
            var configFactory = MaComFactories.Instance.GrossCountEngineParametersFactory;
            var engineFactory = MaComFactories.Instance.GrossCountEngineFactory;

            var engineConfig = configFactory.CreateEngineConfig();
            // The element list is assigned inside the creation callback. These elements are the
            // ones the engine later renders maps for.
            engineConfig.ColoringConfig = ComClasses.Create<IGrossCountColoringConfig>(typeof(GrossCountColoringConfigClass), c => c.Elements = elements);
            // MapsBinning is narrowed to a byte for the bound engine parameters.
            var boundParameters = configFactory.CreateEngineParameters(
                engineResolution,
                (byte)parameters.MapsBinning);

            // The promise and its future are both disposed when this block ends, which is after
            // the awaited future has completed and the engine has been wrapped.
            using (var promise = new PromiseAdapter())
            using (var future = promise.Future)
            {
                var engine = promise.Call(
                    (p) => engineFactory.CreateFromDataFile(
                        EngineNames.GrossCountEngineName,
                        engineConfig,
                        boundParameters,
                        dataFilePath,
                        p));

                await future.WaitAsync();

                return new ComAdapter<IGrossCountEngine>(engine);
            }
        }

        /// <summary>
        /// Besides the data file, the HFS variant needs the image itself, turned into an 8-bit
        /// grayscale segmentation image for the segmentation config.
        /// </summary>
        public static async Task<ComAdapter<IQuantEngine>> CreateQuantEngineHfsAsync(
            string dataFilePath,
            QuantAnalysisParameters parameters,
            IElementColoringConfig[] elements,
            IQuantMetadata quantMetadata,
            Image image)
        {
            // Initialize factories
            var configFactory = MaComFactories.Instance.SegmentationParametersFactory;
            var quantConfigFactory = MaComFactories.Instance.QuantEngineParametersFactory;
            var engineFactory = MaComFactories.Instance.QuantEngineFactory;

            // Prepare MA image for segmentationConfig
            var maResolution = GetEngineResolution(image.Resolution);
            var grayScaledImage = image.Convert(PixelFormat.Gray8);
            // This is integer division and reads only the widths. For example, an image 2048 wide
            // against an engine width of 512 gives factor 4, and any remainder is dropped.
            var binningFactor = image.Resolution.Width / maResolution.Width;
            var segmentationImage = grayScaledImage.Rebin(binningFactor);

            var segmentationConfig = configFactory.CreateHfsConfig();
            var engineConfig = quantConfigFactory.CreateEngineHfsConfig();
            engineConfig.ColoringConfig = ComClasses.Create<IQuantColoringConfig>(typeof(QuantColoringConfigClass), c => c.Elements = elements);
            // The maps type is the only value read from parameters in either quant variant. It is
            // mapped onto the engine's element share type.
            engineConfig.ElementShareType = parameters.MapsType.ToElementShareType();
            var boundParameters = quantConfigFactory.CreateEngineParameters(maResolution);

            using (var promise = new PromiseAdapter())
            using (var future = promise.Future)
            {
                var engine = promise.Call(
                    (p) => engineFactory.CreateHfsFromDataFile(
                        EngineNames.QuantEngineName,
                        segmentationConfig,
                        segmentationImage.Data,
                        engineConfig,
                        boundParameters,
                        quantMetadata,
                        dataFilePath,
                        p));

                await future.WaitAsync();

                return new ComAdapter<IQuantEngine>(engine);
            }
        }

        /// <summary>
        /// Regular segmentation needs no image data, so only the image resolution is passed in to
        /// derive the engine resolution.
        /// </summary>
        public static async Task<ComAdapter<IQuantEngine>> CreateQuantEngineRegularAsync(
            string dataFilePath,
            QuantAnalysisParameters parameters,
            IElementColoringConfig[] elements,
            IQuantMetadata quantMetadata,
            Resolution imageResolution)
        {
            // Initialize factories
            var configFactory = MaComFactories.Instance.SegmentationParametersFactory;
            var quantConfigFactory = MaComFactories.Instance.QuantEngineParametersFactory;
            var engineFactory = MaComFactories.Instance.QuantEngineFactory;

            var maResolution = GetEngineResolution(imageResolution);

            var segmentationConfig = configFactory.CreateRegularConfig();
            var engineConfig = quantConfigFactory.CreateEngineRegularConfig();
            engineConfig.ColoringConfig = ComClasses.Create<IQuantColoringConfig>(typeof(QuantColoringConfigClass), c => c.Elements = elements);
            engineConfig.ElementShareType = parameters.MapsType.ToElementShareType();
            var boundParameters = quantConfigFactory.CreateEngineParameters(maResolution);

            using (var promise = new PromiseAdapter())
            using (var future = promise.Future)
            {
                var engine = promise.Call(
                    (p) => engineFactory.CreateRegularFromDataFile(
                        EngineNames.QuantEngineName,
                        segmentationConfig,
                        engineConfig,
                        boundParameters,
                        quantMetadata,
                        dataFilePath,
                        p));

                await future.WaitAsync();

                return new ComAdapter<IQuantEngine>(engine);
            }
        }

        /// <summary>
        /// Takes the map resolution that ResolutionHelper gives for binning factor 1 at the image's
        /// aspect ratio, narrowed into the ushort fields of MaResolution.
        /// </summary>
        private static MaResolution GetEngineResolution(Resolution imageResolution)
        {
            var aspectRatio = ResolutionHelper.GetAspectRatioType(imageResolution);
            var resolutionForFactor1 = ResolutionHelper.MapBinningFactorToMapResolution(1, aspectRatio);
            return new MaResolution()
            {
                Width = (ushort)resolutionForFactor1.Width,
                Height = (ushort)resolutionForFactor1.Height
            };
        }
    }
}
