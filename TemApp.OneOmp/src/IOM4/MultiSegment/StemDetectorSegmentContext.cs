/*
 * Exposes an IOM STEM segment context through StemDetectorSegmentContextBase. The name is taken
 * from the context's segment on each read. The enabled state, Enable and Disable all forward
 * straight to the COM context, and releaseContext is passed on to the base.
 */
using TemApp.OneOmp.Base;

using IomAcquisitionStemRCW;
using Rendario.Applications.Common.Omp.Interface;
using IStemDetectorSegmentContext = IomAcquisitionStemRCW.IStemDetectorSegmentContext;

namespace TemApp.OneOmp.IOM4.MultiSegment
{
    public class StemDetectorSegmentContext : StemDetectorSegmentContextBase<IStemDetectorSegmentContext>
    {
        /// <summary>
        /// The segment is reached through the context on every read; nothing is cached.
        /// </summary>
        protected override string Name => IOMSegmentContext.Segment.Name;
        protected override bool IsEnabled => IOMSegmentContext.IsEnabled;

        public StemDetectorSegmentContext(IStemDetectorSegmentContext iomSegmentContext, bool releaseContext = true)
            : base(iomSegmentContext, releaseContext)
        {
        }

        protected override void Enable()
        {
            IOMSegmentContext.Enable();
        }

        protected override void Disable()
        {
            IOMSegmentContext.Disable();
        }
    }
}
