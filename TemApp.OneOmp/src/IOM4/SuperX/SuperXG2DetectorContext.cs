/*
 * Wraps a G2 detector context from the acquisition library so that its segment contexts come back
 * as G2 segment context wrappers. It changes only SegmentContexts; construction and release come
 * from the generic SuperXDetectorContext chain.
 */
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.SuperX
{
    /// <summary>
    /// IOM 3 or 4 implementation of ISuperXG2DetectorContext
    /// </summary>
    public class SuperXG2DetectorContext : SuperXDetectorContext<IomAcquisitionEdxRCW.ISuperXG2DetectorContext>
    {
        /// <summary>
        /// SuperXG2DetectorContext ctor
        /// </summary>
        /// <param name="iomSuperXDetectorContext">The IOM Detector Context</param>
        /// <param name="releaseContext">if set to <c>true</c> release the context.</param>
        public SuperXG2DetectorContext(IomAcquisitionEdxRCW.ISuperXG2DetectorContext iomSuperXDetectorContext, bool releaseContext = true)
            : base(iomSuperXDetectorContext, releaseContext)
        {
        }

        /// <summary>
        /// Gets the segment contexts.
        /// </summary>
        protected override IList<ISuperXSegmentContext> SegmentContexts
        {
            get
            {
                return CacheProperty(() =>
                {
                    var tmpList = new List<ISuperXSegmentContext>();
                                        
                    // The typed foreach casts each element explicitly, so any element that is not
                    // a G2 segment context throws InvalidCastException.
                    foreach (IomAcquisitionEdxRCW.ISuperXG2SegmentContext segmentContext in this.IOMDetectorContext.SegmentContexts)
                    {
                        // The `as` cast gives null for a segment that is not an ISuperXSegment,
                        // and the SuperXSegment constructor then throws through ThrowWhenNull.
                        // Both wrappers register with this context's DisposeStack.
                        tmpList.Add(new SuperXG2SegmentContext(this.DisposeStack, segmentContext, new SuperXSegment(this.DisposeStack, segmentContext.Segment as IomAcquisitionEdxRCW.ISuperXSegment)));
                    }

                    return tmpList;
                });
            }
        }
    }
}
