namespace RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using Classification.Pyramids.RawAccess;
    using Rendario.Applications.SelveLix.BasicTypes;
    using Rendario.Applications.SelveLix.BasicTypes.Classification;
    using Rendario.Applications.SelveLix.BasicTypes.Models;
    using Rendario.Applications.SelveLix.BasicTypes.ProcessedResultsRendering;
    using Rendario.Applications.SelveLix.BasicTypes.Report;
    using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

    /// <summary>
    /// The member names combine AsMeasured, Normalised and Equalised, and the combinations are
    /// listed as separate values rather than flags.
    /// </summary>
    public enum ImageStretching
    {
        /// <summary>
        /// Display the image contrast exactly as it was acquired.
        /// </summary>
        AsMeasured,

        /// <summary>
        /// Combination of Normalised and AsMeasured.
        /// </summary>
        AsMeasured_Normalised,

        /// <summary>
        /// Increases the image contrast by normalization and does some bit manipulations at very beginning of rendering when the image object disintegrates
        /// to raw pixels value.
        /// </summary>
        Normalised,

        /// <summary>
        /// Increases the image contrast by normalization and hybrid histogram equalization by combind the minimum and maximum values and does some bit manipulations at very beginning of rendering when the image object disintegrates to raw pixels value.
        /// </summary>
        Normalised_Equalised,

        /// <summary>
        /// Increases the image contrast by hybrid histogram equalization(combined minimum and maximum) and doesn’t normalized the image.
        /// </summary>
        Equalised,

        /// <summary>
        /// Combination of AsMeasured and Equalised.
        /// </summary>
        AsMeasured_Equalised,

        /// <summary>
        /// Combination of AsMeasured, Normalised and Equalised.
        /// </summary>
        AsMeasured_Normalised_Equalised
    }

    /// <summary>
    /// Is disposable, so the owner must dispose it once rendering and queries are done.
    /// </summary>
    public interface IProcessedResults : IDisposable
    {

        #region Information Properties

        /// <summary>
        /// Raised when detail changes, for example after a recache, so views can redraw.
        /// </summary>
        event EventHandler DetailUpdated;

        /// <summary>
        /// The Recipe Id for the original classified image.
        /// </summary>
        RecipeId ClassifiedRecipeId { get; }

        /// <summary>
        /// A counts based representation of all the spectra.
        /// </summary>
        EmsSpectrum ChuckNorrisSpectrum { get; }

        /// <summary>
        /// The size of the backing mineralogy.
        /// </summary>
        Size MineralogySize { get; }

        SpatialXRayDataFactory XRayDataFactory { get; }

        ISpatialXRayData XRayData { get; }

        /// <summary>
        /// Folder on disk holding this result's files.
        /// </summary>
        string FolderName { get; }

        /// <summary>
        /// The count of pyramid levels contained within the processed result image pyramid. Zero for a single level pyramid.
        /// </summary>
        int NumPyramidLevels { get; }

        #endregion Information Properties

        #region Behaviour methods

        /// <summary>
        /// Gets the concentration (percentage of image area) of each division of the mineral classification dataset.
        /// </summary>
        /// <param name="region">The region within the image where the concentrations should be calculated.</param>
        /// <param name="pyramidDetailLevelReduction">The number of pyramid level to reduce classified pixels by when counting class occurrences.</param>
        /// <param name="progressDisplay">Progress bar where progress state will be update / progress will be reported.</param>
        /// <param name="cancellationToken">A cancellation token where can be sent to request for the method to throw an OperationCanceledException.</param>
        /// <returns>A collection of mineral divisions and their associated concentrations.</returns>
        IReadOnlyDictionary<SolidSolutionCompositionalRangeId, ImageRegionStatistics> GetMineralConcentrations(
            Rectangle region,
            int pyramidDetailLevelReduction,
            IProgressDisplay progressDisplay,
            CancellationToken cancellationToken);

        /// <summary>
        /// Gets the bse (Backscatter Electron) for the given point.
        /// </summary>
        /// <param name="coordinate">The coordinate on the processed result to sample the value at.</param>
        /// <returns>The BSE value at the given point</returns>
        float GetBse(Point coordinate);

        /// <summary>
        /// Get the custom property values for the given point.
        /// </summary>
        /// <param name="coordinate">The coordinate on the processed result to get custom property values at.</param>
        /// <returns>Dictionary of custom property values at the given point</returns>
        Dictionary<TextureLayer, float> CustomPropertyValues(Point coordinate);

        /// <summary>
        /// Gets the confidence of analysis for the given point.
        /// </summary>
        /// <param name="coordinate">The coordinate on the processed result to sample the value at.</param>
        /// <returns>The confidence at the given point</returns>
        float GetAnalysisConfidence(Point coordinate);

        /// <summary>
        /// Histogram of the chosen texture layer, used for stretching and display thresholds.
        /// </summary>
        Histogram GetHistogram(TextureLayer layer);

        /// <summary>
        /// Draws the SourceArea of the image into the DestinationArea on the graphics object
        /// carried by renderParams.
        /// </summary>
        void RenderImage(RenderParams renderParams, DisplayOptions displayOptions);

        /// <summary>
        /// Draws one tile of an export at startPoint, scaling the source tile size to the
        /// destination tile size over the background brush.
        /// </summary>
        void ExportTile(Graphics gfx, Point startPoint, Size expectedSize, Size srcTileImageSize, Size destTileImageSize, Brush backgroundBrush);

        /// <summary>
        /// Rebuilds the low resolution image shown while full detail is unavailable, using the
        /// given display options.
        /// </summary>
        void RecacheLowResFallback(DisplayOptions displayOptions);

        /// <summary>
        /// Returns false when no BSE reporting exists for this result.
        /// </summary>
        bool TryGetBseReporting(out IBseReporting bseReporting);

        Histogram8Bit GetBseHistogram(IImageRegion region);

        /// <summary>
        /// Element identifiers enabled in this result, given as integers.
        /// </summary>
        IEnumerable<int> GetEnabledElements();

        IEnumerable<TextureLayer> AvailableTextureLayers();
        #endregion Behaviour methods
    }
}
