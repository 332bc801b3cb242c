/*
 * Adapts a generic STEM detector segment object, held together with its owning detector object, to
 * IStemDetectorSegment. Subclasses supply the raw Name, Gain and Offset through protected abstract
 * members. The explicit interface members run each of those calls inside COMUtils.Try with
 * ScanningDetectorException and a message override keyed by nameof. Because the interface members
 * are explicit, callers holding IStemDetectorSegment only ever reach the wrapped versions.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
   /// <inheritdoc cref="IStemDetectorSegment" />
   public abstract class StemDetectorSegmentBase<TIOMStemDetectorSegment, TIOMStemDetector> : DisposableObjectBase, IStemDetectorSegment
      where TIOMStemDetectorSegment : class
      where TIOMStemDetector : class
   {
      protected StemDetectorSegmentBase(TIOMStemDetectorSegment iomStemDetectorSegment, TIOMStemDetector iomStemDetector, bool releaseSegment)
      {
         IOMStemDetectorSegment = iomStemDetectorSegment.ThrowWhenNull(nameof(iomStemDetectorSegment));
         IOMStemDetector = iomStemDetector.ThrowWhenNull(nameof(iomStemDetector));
         // The release is registered only when releaseSegment is true, so with false the caller
         // that passed in the COM segment keeps ownership of it. The detector object is never
         // registered for release here.
         if (releaseSegment) DisposeStack.Push(new DisposableAction(() => COMUtils.ReleaseCOMInstance(iomStemDetectorSegment)));
      }

      protected TIOMStemDetectorSegment IOMStemDetectorSegment { get; }
      protected TIOMStemDetector IOMStemDetector { get; }

      protected abstract string Name { get; }
      protected abstract double Gain { get; set; }
      protected abstract double Offset { get; set; }

      string IStemDetectorSegment.Name => COMUtils.Try(() => Name, typeof(ScanningDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Name)));
      double IStemDetectorSegment.Gain
      {
         get => COMUtils.Try(() => Gain, typeof(ScanningDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Gain)));
         set => COMUtils.Try(() => Gain = value, typeof(ScanningDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Gain)));
      }
      double IStemDetectorSegment.Offset
      {
         get => COMUtils.Try(() => Offset, typeof(ScanningDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Offset)));
         set => COMUtils.Try(() => Offset = value, typeof(ScanningDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Offset)));
      }
   }
}
