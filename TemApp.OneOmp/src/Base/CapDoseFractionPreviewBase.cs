/*
 * Adapts a wrapped dose fraction preview object, which may be of any reference type, to the
 * ICapDoseFractionPreview interface. Subclasses implement the protected abstract Output,
 * WaitForPreview and ViewSingle. Interface callers reach them only through the explicit
 * implementations below, each of which runs the subclass member inside Try together with
 * CameraDetectorException, so that handling sits in one place. The dispose stack is handed on to
 * DisposableObjectBase.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using static TemApp.Core.Utilities.Extensions.COMUtils;

namespace TemApp.OneOmp.Base
{
    public abstract class CapDoseFractionPreviewBase<TIOMIDoseFractionPreview> : DisposableObjectBase, ICapDoseFractionPreview
        where TIOMIDoseFractionPreview : class
    {
        #region Properties

        protected ILogMessage Log { get; }
        protected IPlatformAccess PlatformAccess { get; }

        protected TIOMIDoseFractionPreview IOMDoseFractionPreview { get; }

        protected abstract Rendario.Imaging.gen.Pipeline.IPipelineSource Output { get; set; }

        #endregion

        protected CapDoseFractionPreviewBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMIDoseFractionPreview iomDoseFractionPreview)
            : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            IOMDoseFractionPreview = iomDoseFractionPreview.ThrowWhenNull(nameof(iomDoseFractionPreview));

            // GetType() returns the concrete subclass, so log lines name the actual camera
            // implementation rather than this base class.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        protected abstract ICapDoseFractionPreviewSettings WaitForPreview();

        /// <summary>
        /// The interface exposes only a getter, so the protected setter stays usable by subclasses
        /// alone.
        /// </summary>
        Rendario.Imaging.gen.Pipeline.IPipelineSource ICapDoseFractionPreview.Output
        {
            get
            {
                return Try(() => Output, typeof(CameraDetectorException));
            }
        }

        ICapDoseFractionPreviewSettings ICapDoseFractionPreview.WaitForPreview()
        {
            return Try(WaitForPreview, typeof(CameraDetectorException));
        }

        protected abstract void ViewSingle(int frameNr);

        void ICapDoseFractionPreview.ViewSingle(int frameNr)
        {
            // The frame number is captured by the lambda and passed on unchanged, and no range
            // check is made in this base.
            Try(() => ViewSingle(frameNr), typeof(CameraDetectorException));
        }
    }
}
