using RENDARIO.Applications.SelveLix.BasicTypes.Classification.Pyramids.RawAccess;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.ProcessedResultsRendering;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;

namespace SelveLixModel.Classification
{
    /// <summary>
    /// Due to limits on local memory usage for large scans, we do not pre-compose an entire image
    /// of the top level of composite (alpha) layers. This Interface is in place to model the service
    /// that supports on demand restitching of the composite image on an as-needed basis.
    /// </summary>
    public interface IProcessedResultsCompositionLayers
    {
        /// <summary>
        /// Prepare the service to provide data. This does not preload any images.
        /// </summary>
        /// <returns></returns>
        Task  LoadData();

        /// <summary>
        /// Number of available detail levels; pyramidDetailLevelReduction should stay below this.
        /// </summary>
        int NumPyramidLevels { get; }

        /// <summary>
        /// Return a dictionary of the specified images for this rectangle.
        /// </summary>
        /// <param name="coordinate"></param>
        /// <param name="pyramidDetailLevelReduction"></param>
        /// <param name="progressDisplay"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        IReadOnlyDictionary<SolidSolutionCompositionalRangeId, ImageRegionStatistics> GetMineralConcentrations(Rectangle coordinate, 
                                                                                                                int pyramidDetailLevelReduction,
                                                                                                                IProgressDisplay progressDisplay,
                                                                                                                CancellationToken cancellationToken);

        /// <summary>
        /// The EMP data is rendered as the bottom level on the composite.
        /// This makes caching the EM Photo a little different.
        /// </summary>
        /// <param name="displayOptions"></param>
        void RecacheLowResFallback(DisplayOptions displayOptions);

        /// <summary>
        /// Element images that can serve as the base layer beneath the composite.
        /// </summary>
        IEnumerable<int> BaseLayerElementImagesAvailable();

        /// <summary>
        /// Histogram of 8-bit backscattered electron intensities over the given region.
        /// </summary>
        Histogram8Bit GetBseHistogram(IImageRegion region);
    }
}
