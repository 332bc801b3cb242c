/*
 * Wraps a typed IOM detector context as an IDetectorContext, leaving the detector source and
 * pipeline output to derived classes. Output is read inside COMUtils.Try with
 * CameraDetectorException, while IOMSource is returned directly.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Imaging.gen.Pipeline;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    public abstract class DetectorContextBase<TIOMIDetectorContext> : CacheableModel, IDetectorContext where TIOMIDetectorContext : class
    {
        /// <summary>
        /// Calls the parameterless CacheableModel constructor; when releaseContext is true,
        /// releasing the COM context is pushed onto the inherited DisposeStack, so disposing that
        /// stack releases it.
        /// </summary>
        protected DetectorContextBase(TIOMIDetectorContext iomDetectorContext, bool releaseContext)
        {
            IOMDetectorContext = iomDetectorContext.ThrowWhenNull(nameof(iomDetectorContext));
            if (releaseContext) DisposeStack.Push(new DisposableAction(() => COMUtils.ReleaseCOMInstance(iomDetectorContext)));
        }

        #region Protected Properties
        /// <summary>
        /// Gets the <see cref="TIOMIDetectorContext"/> object.
        /// </summary>
        protected TIOMIDetectorContext IOMDetectorContext { get; }
        #endregion
        #region Protected Abstract Properties
        protected abstract object Source { get; }

        protected abstract IPipelineSource Output { get; }
        #endregion

        #region Interface IDetectorContext
        object IDetectorContext.IOMSource
        {
            // Returned without COMUtils.Try, so exceptions from Source reach the caller as thrown.
            get { return Source; }
        }

        IPipelineSource IDetectorContext.Output
        {
            get
            {
                return COMUtils.Try(() => Output, typeof(CameraDetectorException), ex => ErrorCodes.OverrideCOMMessage(ex, nameof(Output)));
            }
        }
        #endregion
    }
}
