/*
 * Wraps a COM multi-segment STEM detector context and exposes its segment contexts as OMP
 * wrappers. The wrappers are built once and cached, after a null check that runs on every read.
 * The explicit interface member routes through COMUtils.Try with ScanningDetectorException.
 */
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4.Stem;
using static System.Runtime.InteropServices.Marshal;

namespace TemApp.OneOmp.IOM4.MultiSegment
{
   public class MultiSegmentStemDetectorContext
      : StemDetectorContext<IomAcquisitionStemRCW.IMultiSegmentStemDetectorContext>, IMultiSegmentStemDetectorContext
   {
      #region constructors

      /// <summary>
      /// releaseContext defaults to true and is handed unchanged to the base together with the COM
      /// context.
      /// </summary>
      public MultiSegmentStemDetectorContext(IomAcquisitionStemRCW.IMultiSegmentStemDetectorContext iomStemDetectorContext, bool releaseContext = true)
         : base(iomStemDetectorContext, releaseContext)
      {
      }
      #endregion
      #region properties

      protected virtual IEnumerable<IStemDetectorSegmentContext> SegmentContexts =>
         IOMDetectorContext.SegmentContexts == null
            ? throw new ScanningDetectorException("There are no segment contexts available.")
            : CacheProperty(() =>
            {
               var segments = new List<IStemDetectorSegmentContext>();
               foreach (var segment in IOMDetectorContext.SegmentContexts)
               {
                  // Each wrapper holds one COM segment context, and the list keeps the COM
                  // enumeration order.
                  segments.Add(new StemDetectorSegmentContext(segment));
               }
               return segments;
            });
      #endregion

      #region IMultiSegmentStemDetectorContext Members

      IEnumerable<IStemDetectorSegmentContext> IMultiSegmentStemDetectorContext.SegmentContexts =>
         COMUtils.Try(() => SegmentContexts, typeof(ScanningDetectorException));

      #endregion
   }
}
