/*
 * Groups how one texture layer is drawn: the layer, its heat map, the stretching mode and a
 * thresholded histogram. All four come from the constructor. The layer, heat map and histogram can
 * be reassigned later, but the stretching mode is fixed because its setter is private.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.ProcessedResultsRendering
{
    using RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults;

    public class TextureDisplayOptions
    {
        #region Constructors

        public TextureDisplayOptions
        (
            TextureLayer textureLayer,
            IHeatMap textureLayerHeatMap,
            ImageStretching textureLayerStretching,
            ThresholdedHistogram textureLayerHistogram
        )
        {
            TextureLayer = textureLayer;
            TextureLayerHeatMap = textureLayerHeatMap;
            TextureLayerStretching = textureLayerStretching;
            TextureLayerHistogram = textureLayerHistogram;
        }

        #endregion

        #region Properties

        public TextureLayer TextureLayer { get; set; }

        public IHeatMap TextureLayerHeatMap { get; set; }

        public ImageStretching TextureLayerStretching { get; private set; }

        public ThresholdedHistogram TextureLayerHistogram { get; set; }

        #endregion
    }
}
