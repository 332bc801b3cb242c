using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.SuperX
{
    /// <summary>
    /// IOM 4 implementation of ISuperXDetectorContext
    /// </summary>
    public class SuperXDetectorContext : SuperXDetectorContext<IomAcquisitionEdxRCW.ISuperXDetectorContext>
    {
        /// <summary>
        /// SuperXDetectorContext ctor
        /// </summary>
        /// <param name="iomSuperXDetectorContext">The IOM Detector Context</param>
        /// <param name="releaseContext">if set to <c>true</c> release the context.</param>
        public SuperXDetectorContext(IomAcquisitionEdxRCW.ISuperXDetectorContext iomSuperXDetectorContext, bool releaseContext = true)
            : base(iomSuperXDetectorContext, releaseContext)
        {
        }
    }

    /// <summary>
    /// IOM 3 or 4 implementation of ISuperXDetectorContext
    /// </summary>
    /// <typeparam name="TIOMISuperXDetectorContext">The type of the IOM superx detector context.</typeparam>
    public class SuperXDetectorContext<TIOMISuperXDetectorContext> : SuperXDetectorContextBase<TIOMISuperXDetectorContext>
        where TIOMISuperXDetectorContext : class, IomAcquisitionEdxRCW.ISuperXDetectorContext
    {
        /// <summary>
        /// SuperXDetectorContext ctor
        /// </summary>
        /// <param name="iomSuperXDetectorContext">The IOM Detector Context</param>
        /// <param name="releaseContext">if set to <c>true</c> release the context.</param>
        public SuperXDetectorContext(TIOMISuperXDetectorContext iomSuperXDetectorContext, bool releaseContext = true)
            : base(iomSuperXDetectorContext, releaseContext)
        {
        }

        /// <summary>
        /// Gets the segment contexts.
        /// </summary>
        protected override IList<ISuperXSegmentContext> SegmentContexts
        {
            // Built once per context and cached. Each segment context gets its own SuperXSegment
            // wrapper around the context's segment.
            get
            {
                return CacheProperty(() =>
                {
                    var tmpList = new List<ISuperXSegmentContext>();

                    foreach (IomAcquisitionEdxRCW.ISuperXSegmentContext segmentContext in this.IOMDetectorContext.SegmentContexts)
                    {
                        // The as cast yields null for a segment of a different type, and the
                        // SuperXSegment constructor then throws on that null.
                        tmpList.Add(new SuperXSegmentContext(this.DisposeStack, segmentContext, new SuperXSegment(this.DisposeStack, segmentContext.Segment as IomAcquisitionEdxRCW.ISuperXSegment)));
                    }

                    return tmpList;
                });
            }
        }
    }

    /// <summary>
    /// IOM 3 or 4 implementation of ISuperXDetectorContext
    /// </summary>
    public abstract class SuperXDetectorContextBase<TIOMISuperXDetectorContext> : Edx.EdxDetectorContext<TIOMISuperXDetectorContext>, ISuperXDetectorContext
        where TIOMISuperXDetectorContext : class, IomAcquisitionEdxRCW.IEdxDetectorContext
    {
        #region SuperXDetectorContext

        /// <summary>
        /// Gets the segment contexts.
        /// </summary>
        protected abstract IList<ISuperXSegmentContext> SegmentContexts { get;}
        #endregion

        #region Construction
        /// <summary>
        /// ISuperXDetectorContextBase ctor
        /// </summary>
        /// <param name="iomDetectorContext">The IOM detector context</param>
        /// <param name="releaseContext">if set to <c>true</c> [release context] when disposed.</param>
        protected SuperXDetectorContextBase(TIOMISuperXDetectorContext iomDetectorContext, bool releaseContext = true) 
            : base(iomDetectorContext, releaseContext)
        {
        }
        #endregion

        #region ISuperXDetectorContext

        /// <summary>
        /// Gets the segment contexts.
        /// </summary>
        IList<ISuperXSegmentContext> ISuperXDetectorContext.SegmentContexts
        {
            get
            {
                // The COM error message is replaced by one that names the property, so failures
                // can be traced.
                return COMUtils.Try(() => this.SegmentContexts, typeof(EdxDetectorException), x => x.OverrideCOMMessage(nameof(SegmentContexts)));
            }
        }

        #endregion
    }
}
