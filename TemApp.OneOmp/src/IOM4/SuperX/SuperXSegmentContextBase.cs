/*
 * Base for segment contexts, where subclasses supply Enable, Disable, IsEnabled, Segment and
 * Output. The explicit interface members call them through COMUtils.Try with EdxDetectorException
 * and pass a callback that rewrites the COM message with the member name. Segment is passed
 * through without that wrapper. The constructor rejects a null device context.
 */
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Imaging.gen.Pipeline;

namespace TemApp.OneOmp.IOM4.SuperX
{
    public abstract class SuperXSegmentContextBase<TIOMISuperXSegmentContext> : CacheableModel, ISuperXSegmentContext where TIOMISuperXSegmentContext : class
    {
        protected abstract void Enable();

        protected abstract void Disable();

        protected TIOMISuperXSegmentContext IOMSuperXSegmentContext { get; }

        protected abstract bool IsEnabled { get; }

        protected abstract ISuperXSegment Segment { get; }

        protected abstract IPipelineSource Output { get; }

        protected SuperXSegmentContextBase(IDisposeStack disposeStack, TIOMISuperXSegmentContext iomSuperXSegmentContext)
            : base(disposeStack)
        {
            IOMSuperXSegmentContext = iomSuperXSegmentContext.ThrowWhenNull(nameof(iomSuperXSegmentContext));
        }

        void ISuperXSegmentContext.Enable()
        {
            // nameof yields "Enable", so the rewritten message names the interface member that
            // failed; the other members follow the same pattern.
            COMUtils.Try(Enable, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Enable)));
        }

        void ISuperXSegmentContext.Disable()
        {
            COMUtils.Try(Disable, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Disable)));
        }

        bool ISuperXSegmentContext.IsEnabled
            => COMUtils.Try(() => IsEnabled, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsEnabled)));

        ISuperXSegment ISuperXSegmentContext.Segment
            => Segment;

        IPipelineSource ISuperXSegmentContext.Output
            => COMUtils.Try(() => Output, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Output)));

    }
}
