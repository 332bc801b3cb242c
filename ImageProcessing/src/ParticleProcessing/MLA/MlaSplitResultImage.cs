/*
 * A node in a tree of split result images that records its image, iteration, split type and time.
 */
using System;
using System.Collections.Generic;

namespace ImageProcessing.ParticleProcessing.MLA
{
    public class MlaSplitResultImage
    {
        public IImage8Bit Image { get; set; }
        public int IterationIndex { get; set; }
        public SplitType SplitMethodCreatedFrom { get; set; }
        public TimeSpan TimeToSplit { get; set; }
        public string Name { get; }
        public List<MlaSplitResultImage> Children { get; } = new List<MlaSplitResultImage>();

        public MlaSplitResultImage()
        {
            // The first four characters of a new GUID serve as a short label that is not
            // guaranteed to be unique.
            Name = Guid.NewGuid().ToString().Substring(0, 4);
        }
    }
}
