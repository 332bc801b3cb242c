/*
 * Runs EDS quantification through the ChemiSemSal analysis engine and turns its output into an
 * EdsResult. Quantify builds the engine parameters from its flags and loads the data file at the
 * given resolution. It then runs the analysis on a pool thread while the caller blocks, and copies
 * the quant maps and then the count maps into the result. Each map goes through AddEdsMapToResult,
 * which rejects any image that is not Bgr24. The wrapped analysis service is kept for the object's
 * lifetime and released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ChemiSemSal.EdsAnalysis.Interface;
using Rendario.Applications.Perseus.Base.Types;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using QuantMapsType = Maps.Plugin.ChemiSem.Manager.Interfaces.QuantMapsType;

namespace Maps.Plugin.ChemiSem.Manager
{
    public sealed class OnlineEdsAnalysisService : IEdsAnalysisService, IDisposable
    {
        private readonly IAnalysisService analysisService;
        private readonly IMixedLoggingService loggingService;

        /// <summary>
        /// Builds the service over a new AnalysisService, which the returned instance owns and
        /// disposes.
        /// </summary>
        public static OnlineEdsAnalysisService CreateOnlineEdsAnalysisService(IMixedLoggingService loggingService)
        {
            return new OnlineEdsAnalysisService(new AnalysisService(), loggingService);
        }

        /// <summary>
        /// Disposing this object also disposes the injected analysis service, even though the
        /// caller supplied it.
        /// </summary>
        public OnlineEdsAnalysisService(IAnalysisService analysisService, IMixedLoggingService loggingService)
        {
            this.analysisService = analysisService;
            this.loggingService = loggingService;
        }

        public IEdsResult Quantify(string edsDataPath,
            ScanResolution resolution,
            IList<IElementDefinition> elementDefinitions,
            Image imageForSegmentation,
            bool processCountMap,
            bool processQuantMap,
            bool processPhaseMap,
            int countMapBinning,
            QuantMapsType quantMapsType)
        {
            var result = new EdsResult();
            // Each stays null when its map kind is not requested, and is passed to
            // AnalysisParameters as null.
            QuantAnalysisParameters quantAnalysisParameters = null;
            GrossCountAnalysisParameters grossCountAnalysisParameters = null;

            if (processQuantMap)
            {
                // With no segmentation image, regular segmentation is used; otherwise the image
                // drives object segmentation. In both cases quantMapsType is first converted to
                // the engine's type.
                if (imageForSegmentation == null)
                {
                    quantAnalysisParameters = QuantAnalysisParameters.CreateForRegularSegmentation(quantMapsType.ToChemiSemSalType());
                }
                else
                {
                    quantAnalysisParameters = QuantAnalysisParameters.CreateForObjectSegmentation(quantMapsType.ToChemiSemSalType(),
                        imageForSegmentation);
                }
            }

            if (processCountMap)
            {
                // countMapBinning is passed to the engine unchanged and is only read when count
                // maps are requested.
                grossCountAnalysisParameters = new GrossCountAnalysisParameters(countMapBinning);
            }

            // This check runs before any data is loaded, so a phase-map request fails at once even
            // if other maps were also requested.
            if (processPhaseMap)
            {
                throw new NotImplementedException("Phase map processing is not supported yet.");
            }

            // Every element gets the same colour (255, 255, 255); only the atomic number is taken
            // from each definition.
            var chemiSemElementDefinitions = elementDefinitions.Select(e =>
                new ChemiSemSal.EdsAnalysis.Interface.ElementDefinition(e.AtomicNumber, new ChemiSemSal.EdsAnalysis.Interface.Color(
                    255, 255, 255)));

            var analysisParameters =
                new AnalysisParameters(chemiSemElementDefinitions,
                    quantAnalysisParameters,
                    grossCountAnalysisParameters);

            this.loggingService.LogTrace(typeof(OnlineEdsAnalysisService), "Loading EDS data from " + edsDataPath);
            // The loaded tile analysis is disposed when the block ends, including when the
            // analysis or a map conversion throws.
            using (var tileAnalysis = this.analysisService.Load(edsDataPath, new Resolution(resolution.Width, resolution.Height)))
            {
                this.loggingService.LogTrace(typeof(OnlineEdsAnalysisService), "Starting analysis");
                // Analyze runs in a thread-pool task while this thread waits, and
                // GetAwaiter().GetResult() rethrows the task's exception directly rather than
                // wrapping it in an AggregateException.
                var analysisResult = Task.Run(() => tileAnalysis.Analyze(analysisParameters)).GetAwaiter().GetResult();

                // Quant maps are added before count maps, so every quant entry in the result comes
                // before any count entry.
                if (analysisResult.Quant != null)
                {
                    foreach (var analysisMap in analysisResult.Quant.Maps)
                    {
                        this.AddEdsMapToResult(result, analysisMap.AtomicNumber, analysisMap.Image, analysisMap.Intensity, analysisMap.NormalizationFactor, EdsMapType.Quant);
                    }
                }

                if (analysisResult.GrossCount != null)
                {
                    foreach (var analysisMap in analysisResult.GrossCount.Maps)
                    {
                        this.AddEdsMapToResult(result, analysisMap.AtomicNumber, analysisMap.Image, analysisMap.Intensity, analysisMap.NormalizationFactor,
                            EdsMapType.Count);
                    }
                }

                this.loggingService.LogTrace(typeof(OnlineEdsAnalysisService), "Analysis done");
            }

            return result;
        }

        public void Dispose()
        {
            // The null-conditional call makes Dispose do nothing when the service was built with a
            // null analysis service.
            this.analysisService?.Dispose();
        }

        /// <summary>
        /// Only Bgr24 images (the engine's colour maps) are accepted, so consumers can assume three
        /// bytes per pixel in B,G,R order, e.g. 512×512 gives 786,432 bytes.
        /// </summary>
        private void AddEdsMapToResult(EdsResult edsResult, int atomicNumber, Image analysisImage, double maxIntenstity, double normalizationFactor,
            EdsMapType edsMapType)
        {
            if (analysisImage.PixelFormat != PixelFormat.Bgr24)
            {
                throw new EdsProcessingException($"Unsupported pixel format {analysisImage.PixelFormat}.");
            }

            edsResult.AddEdsMap(new EdsMap(analysisImage.Data, analysisImage.Resolution.Width,
                analysisImage.Resolution.Height, maxIntenstity, normalizationFactor, atomicNumber, edsMapType));
        }
    }
}
