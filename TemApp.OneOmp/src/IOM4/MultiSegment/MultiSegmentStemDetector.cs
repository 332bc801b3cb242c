/*
 * Wraps a COM multi-segment STEM detector for the OMP interfaces. Segment wrappers are built once
 * and cached, and new multi-segment contexts are created through the COM dispatcher. Each explicit
 * interface member routes through COMUtils.Try with ScanningDetectorException. The protected
 * virtual members hold the logic, so subclasses can override it.
 */
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4.Stem;
using TemApp.OneOmp.Interfaces;
using static System.Runtime.InteropServices.Marshal;

namespace TemApp.OneOmp.IOM4.MultiSegment
{
   public class MultiSegmentStemDetector
      : StemDetector, IMultiSegmentStemDetector
   {
      #region constructors

      public MultiSegmentStemDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess,
         IInstrument instrument, IomAcquisitionStemRCW.IMultiSegmentStemDetector iomStemDetector)
         : base(disposeStack, platformAccess, instrument, iomStemDetector)
      {
         // Kept with its multi-segment type, alongside what the base receives, so Segments and
         // CreateMultiSegmentContext can reach the members that only this type has.
         IomIMultiSegmentStemDetector = iomStemDetector;
      }
      #endregion
      #region properties

      protected IomAcquisitionStemRCW.IMultiSegmentStemDetector IomIMultiSegmentStemDetector { get; }

      /// <summary>
      /// The null check runs before the cache lookup, so it is repeated on every read and throws
      /// even after a list was cached. When segments exist, the wrapper list is built once and then
      /// reused.
      /// </summary>
      protected virtual IEnumerable<IStemDetectorSegment> Segments => 
         IomIMultiSegmentStemDetector.Segments == null
            ? throw new ScanningDetectorException("There are no segments available.")
            : CacheProperty(() =>
            {
               var segments = new List<IStemDetectorSegment>();
               foreach (var segment in IomIMultiSegmentStemDetector.Segments)
               {
                  segments.Add(new StemDetectorSegment(segment, IomIMultiSegmentStemDetector, true));
               }
               return segments;
            });
      #endregion

      #region IMultiSegmentStemDetector Members

      IEnumerable<IStemDetectorSegment> IMultiSegmentStemDetector.Segments =>
         COMUtils.Try(() => Segments, typeof(ScanningDetectorException));

      IStemDetectorContext IStemDetector.CreateContext()
      {
         return COMUtils.Try<IStemDetectorContext>(CreateStemDetectorContext, typeof(ScanningDetectorException));
      }

      #endregion

      #region methods

      protected virtual IMultiSegmentStemDetectorContext CreateMultiSegmentContext()
      {
         // Only the COM factory call is marshalled through COMDispatcher; wrapping its result
         // happens on the calling thread.
         return new MultiSegmentStemDetectorContext(
            PlatformAccess.COMDispatcher.Invoke(() => IomIMultiSegmentStemDetector.CreateMultiSegmentContext()));
      }

      IMultiSegmentStemDetectorContext IMultiSegmentStemDetector.CreateMultiSegmentContext()
      {
         return COMUtils.Try<IMultiSegmentStemDetectorContext>(CreateMultiSegmentContext, typeof(ScanningDetectorException));
      }
      #endregion
   }
}
