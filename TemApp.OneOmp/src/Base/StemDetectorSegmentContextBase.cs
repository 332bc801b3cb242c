/*
 * Wraps a generic STEM detector segment context. Subclasses implement its name, its enabled state,
 * Enable and Disable as protected members. The explicit IStemDetectorSegmentContext members call
 * those members through COMUtils.Try with ScanningDetectorException and a message override keyed
 * by nameof.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
   /// <inheritdoc cref="IStemDetectorSegmentContext" />
   public abstract class StemDetectorSegmentContextBase<TIOMStemDetectorSegmentContext> : DisposableObjectBase, IStemDetectorSegmentContext
      where TIOMStemDetectorSegmentContext : class
   {
      protected StemDetectorSegmentContextBase(TIOMStemDetectorSegmentContext iomSegmentContext, bool releaseContext)
      {
         IOMSegmentContext = iomSegmentContext.ThrowWhenNull(nameof(iomSegmentContext));
         // The COM release is registered only when releaseContext is true; otherwise the context
         // stays the caller's to release.
         if (releaseContext) DisposeStack.Push(new DisposableAction(() => COMUtils.ReleaseCOMInstance(iomSegmentContext)));
      }

      /// <summary>
      /// This property is public, so code outside the subclass can reach the raw context object.
      /// </summary>
      public TIOMStemDetectorSegmentContext IOMSegmentContext { get; }
      protected abstract string Name { get; }
      protected abstract bool IsEnabled { get; }
      protected abstract void Enable();
      protected abstract void Disable();
      string IStemDetectorSegmentContext.Name => COMUtils.Try(() => Name, typeof(ScanningDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Name)));
      bool IStemDetectorSegmentContext.IsEnabled => COMUtils.Try(() => IsEnabled, typeof(ScanningDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsEnabled)));
      void IStemDetectorSegmentContext.Enable() => COMUtils.Try(Enable, typeof(ScanningDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Enable)));
      void IStemDetectorSegmentContext.Disable() => COMUtils.Try(Disable, typeof(ScanningDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Disable)));
   }
}
