/*
 * Groups the splitter settings and the grain segmentation settings into one root object that is
 * read and written as XML.
 */
using System;

namespace ImageProcessing.SampleSegmentation
{
    [Serializable]
    public class SampleSegmentationSettings
    {
        public ParticleSplitterSettings ParticleSplitterSettings { get; set; }
        public GrainSegmentationSettings GrainSegmentationSettings { get; set; }
    }
}
