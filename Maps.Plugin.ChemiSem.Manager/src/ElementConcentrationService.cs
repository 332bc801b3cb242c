/*
 * Builds, on a thread-pool task, the per-element concentration rows for a tile of a tile layer or
 * for an image layer. For an acquired tile it reads quant-map maxima from the tile-set
 * normalization data and scales them to percent. Normalized elements are colored by the tile set's
 * largest normalization factor. For image layers the same figures come from channel metadata. Rows
 * are sorted by descending tile-set concentration, and any exception is logged, returning the rows
 * built so far.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Media;
using Maps.Common.Various;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Elements;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Data;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager
{
    public class ElementConcentrationService : IElementConcentrationService
    {
        private readonly ITileSetNormalizationDataService tileSetNormalizationDataService;
        private readonly IEdsChannelsManager channelManager;
        private readonly IMixedLoggingService loggingService;

        /// <summary>
        /// Metadata keys read from image-layer channels. Their values are parsed as
        /// invariant-culture floats, a bool and an int.
        /// </summary>
        private const string MaxValueKey = "MaxValue";
        private const string IsNormalizedKey = "Normalized";
        private const string ElementKey = "Element";
        private const string MaxNormalizationFactorKey = "MaxNormalizationFactor";

        public ElementConcentrationService(ITileSetNormalizationDataService tileSetNormalizationDataService,
            IEdsChannelsManager channelManager, IMixedLoggingService loggingService)
        {
            this.tileSetNormalizationDataService = tileSetNormalizationDataService;
            this.channelManager = channelManager;
            this.loggingService = loggingService;
        }

        public async Task<List<IElementConcentrationDefinition>> ConstructElementListEntries(ILayer layer, ITile tile)
        {
            return await Task.Run(() =>
            {
                List<IElementConcentrationDefinition> elementConcentrationDefinitions =
                    new List<IElementConcentrationDefinition>();

                try
                {
                    // The property pattern rejects both null and unacquired tiles, so neither
                    // produces tile-layer rows.
                    if (layer is ITileLayer tileLayer && tile is { Acquired: true })
                    {
                        ITileSetNormalizationData tileSetNormalizationData = tileSetNormalizationDataService.GetTilSetNormalizationData(tileLayer);

                        foreach (var channel in channelManager.GetElementChannelsForMap(tileLayer, EdsMapType.Quant))
                        {
                            // Fractions become rounded percent. For example, 0.4237 gives 42 and a
                            // tile-set maximum of 0.853 gives 85, so a normalized element shows
                            // 42/85*100 = 49.41, which rounds to 49. A tile-set maximum of 0 gives
                            // Infinity or NaN, not an exception.
                            double tileIntensity = Math.Round(tileSetNormalizationData.GetTileMaxIntensityValue(tile, channel.Key, EdsMapType.Quant) * 100.0, MidpointRounding.AwayFromZero);
                            double tileSetIntensity = Math.Round(tileSetNormalizationData.GetTileSetMaxIntensityValue(channel.Key, EdsMapType.Quant) * 100.0, MidpointRounding.AwayFromZero);
                            double normalizedConcentration = IsElementNormalized(tileLayer, tile, channel.Key) ?
                                Math.Round(tileIntensity / tileSetIntensity * 100.0, MidpointRounding.AwayFromZero) : 100.0;

                            double normalizationFactor = tileSetNormalizationData.GetMaximalTileSetNormalizationFactor(channel.Key, EdsMapType.Quant);
                            // Normalized elements get their base color scaled by the tile set's
                            // maximal normalization factor, and others keep the base color.
                            // ElementDefinition always carries the unscaled color.
                            var elementColor = IsElementNormalized(tileLayer, tile, channel.Key) ?
                                CalculateGradientColor(channel.Value.IntensityColor, normalizationFactor) : channel.Value.IntensityColor;
                            IElementConcentrationDefinition concentration = new ElementConcentrationDefinition(new ElementDefinition(channel.Key, channel.Value.IntensityColor), elementColor,
                                tileIntensity, normalizedConcentration, tileSetIntensity);
                            elementConcentrationDefinitions.Add(concentration);
                        }
                    }

                    // This is not an else-if, so a layer that implements both interfaces gets rows
                    // from both branches.
                    if (layer is IImageLayer imageLayer)
                    {
                        // Image layers are already normalized
                        foreach (var channel in channelManager.GetElementChannelsForMap(imageLayer, EdsMapType.Quant))
                        {
                            // The conditions short-circuit in order. bool.Parse throws on text
                            // other than true or false, which lands in the catch below and ends
                            // the whole list.
                            if (channel.Value.Metadata.ContainsKey(MaxValueKey)
                                && channel.Value.Metadata.ContainsKey(IsNormalizedKey)
                                && bool.Parse(channel.Value.Metadata[IsNormalizedKey])
                                && float.TryParse(channel.Value.Metadata[MaxValueKey], NumberStyles.Float, CultureInfo.InvariantCulture, out float maxValue)
                                && float.TryParse(channel.Value.Metadata[MaxNormalizationFactorKey], NumberStyles.Float, CultureInfo.InvariantCulture, out float normalizationFactor))
                            {
                                var elementColor = CalculateGradientColor(channel.Value.IntensityColor, normalizationFactor);
                                // Image rows report 100 as the normalized concentration and null
                                // as the tile-set concentration.
                                var concentration = new ElementConcentrationDefinition(new ElementDefinition(int.Parse(channel.Value.Metadata[ElementKey]), channel.Value.IntensityColor), elementColor,
                                    Math.Round(maxValue * 100f, MidpointRounding.AwayFromZero), 100.0, null);
                                elementConcentrationDefinitions.Add(concentration);
                            }
                        }
                    }

                    // Descending order, because y is compared to x.
                    elementConcentrationDefinitions.Sort((x, y) =>
                    {
                        return y.TileSetConcentration.CompareTo(x.TileSetConcentration);
                    });
                }
                catch (Exception e)
                {
                    // Rows added before the failure are kept, so the result can be partial.
                    loggingService.LogError(typeof(ElementConcentrationService),
                        "Could not construct element concentration list", e);
                }

                return elementConcentrationDefinitions;
            });
        }

        /// <summary>
        /// Fetches the tile's quant-map normalization data again on each call and asks it about the
        /// given atomic number.
        /// </summary>
        private bool IsElementNormalized(ITileLayer tileLayer, ITile tile, int atomicNumber)
        {
            var normalizationData = tileSetNormalizationDataService.GetTileNormalizationData(tileLayer, tile, EdsMapType.Quant);

            return normalizationData.IsElementNormalized(atomicNumber);
        }

        private Color CalculateGradientColor(Color color, double factor)
        {
            return ColorUtilities.Multiply(color, (float)factor);
        }
    }
}
