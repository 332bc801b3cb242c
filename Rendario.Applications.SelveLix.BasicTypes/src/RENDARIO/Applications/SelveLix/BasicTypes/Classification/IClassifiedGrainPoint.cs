using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Welteren.Utils.Common.Disposable;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    /// <summary>
    /// A classified point of a grain, tied to the measured point and the image region its X-ray
    /// represents.
    /// </summary>
    public interface IClassifiedGrainPoint
    {
        Guid MeasuredPointId { get; }

        /// <summary>
        /// Even if a point represents a long acquisition that is marked 'MarkedForLongAcquisition' it should be represent as 'false' here.
        /// This is so that for tiles that need remeasuring if a long acquisition is in the corner sub-tile we don't wipe
        /// out the entire tile.
        /// </summary>
        bool IsLongAcquisition { get; set; }
        /// <summary>
        /// Composition and DominantCompositionalRange mean something only when this is true.
        /// </summary>
        bool IsClassified { get; }

        /// <summary>
        /// The most dominant compositional range id;
        /// </summary>
        SolidSolutionCompositionalRangeId DominantCompositionalRange { get; }

        /// <summary>
        /// Built lazily on first access; the lazy wrapper is not thread safe, so it must not be
        /// read from several threads at once.
        /// </summary>
        NonThreadSafeLazy<List<PixelEncodedComposition>> Composition { get; }

        /// <summary>
        /// The position in the entire image of our representative X-ray herer
        /// </summary>
        Point GlobalPosition { get; }

        /// <summary>
        /// The region in the entire map
        /// </summary>
        Rectangle GlobalRepresentedRegion { get; }
        /// <summary>
        /// Lazy mask over GlobalRepresentedRegion; the same single-thread rule as Composition
        /// applies.
        /// </summary>
        NonThreadSafeLazy<byte[,,]> RepresentedRegionMask { get; }
    }
}
