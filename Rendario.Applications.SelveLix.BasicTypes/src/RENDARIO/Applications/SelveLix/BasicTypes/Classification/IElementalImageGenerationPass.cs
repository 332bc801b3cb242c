using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    /// <summary>
    /// A pass run over each classified pixel region, followed by one final call when classification
    /// completes.
    /// </summary>
    public interface IElementalImageGenerationPass
    {
        IProgressState ProgressState { get; }
        /// <summary>
        /// forceRun asks the pass to run even where it would normally skip.
        /// </summary>
        bool ShouldRun(bool forceRun);
        /// <summary>
        /// When true the pass needs quantified element records for each pixel.
        /// </summary>
        bool UsesElementQuantification { get; }

        /// <summary>
        /// Classifies the given image region.  The given arguments are considered readonly and should not be modified.
        /// </summary>
        /// <param name="elementalRecords"></param>
        /// <param name="representedRegion"></param>
        void ClassifyPixel(IEnumerable<QuantifiedElement> elementalRecords, IImageRegion representedRegion);

        /// <summary>
        /// Called once after every ClassifyPixel call, so results gathered per pixel can be handed
        /// to the analyser.
        /// </summary>
        void ClassificationFinished(ISelveLixAnalyser analyser);
    }
}
