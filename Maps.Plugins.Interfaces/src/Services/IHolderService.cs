/*
 * Exposes the current holder with its acquisition, provider and holder-to-stage matrix, plus two
 * change events, and computes a stage-region rectangle from a sample-area definition and the
 * current stage rotation.
 */
using System.Windows.Media;

using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services
{
    public interface IHolderService
    {
        IHolderInfo CurrentHolder { get; }

        event System.EventHandler CurrentHolderChanged;

        bool CurrentHolderInitialized { get; }

        event System.EventHandler CurrentHolderInitializedChanged;

        IHolderAcquisition CurrentHolderAcquisition { get; }


        IHolderProvider CurrentHolderProvider { get; }

        Matrix HolderToStageTransformation { get; }

        FovRectangle CalculateSampleAreaStageRegion(ISampleAreaDefinition sampleAreaDefinition, Angle currentStageRotation);
    }
}
