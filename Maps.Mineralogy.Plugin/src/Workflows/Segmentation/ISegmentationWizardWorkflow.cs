/*
 * Extends the workflow contract with what the segmentation wizard shares across its steps. These
 * are the sample segmentor, the particle splitting and grain segmentation settings, the mode, the
 * associated tile layer and the image handler, all read-only.
 */
using ImageProcessing.SampleSegmentation;
using Maps.Mineralogy.Plugin.Workflows.Segmentation.Common;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Workflow;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation
{
    public interface ISegmentationWizardWorkflow : IWorkflow
    {
        ISampleSegmentor SampleSegmentor { get; }
        ParticleSplitterSettings ParticleSplitSettings { get; }
        GrainSegmentationSettings GrainSegmentationSettings { get; }
        SegmentationWizardMode Mode { get; }
        ITileLayer AssociatedTileLayer { get; }
        ISegmentationWizardImageHandler ImageHandler { get; }

    }
}
