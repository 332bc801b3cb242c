/*
 * Holds a wrapped dose fraction preview settings object and platform access, and maps the
 * interface's PixelBinning and ReadoutArea onto protected abstract properties of the same names.
 * Each interface get and set calls the subclass inside Try with CameraDetectorException, so
 * subclasses only write the access to the wrapped object.
 */
using Rendario.Applications.Common.Omp.Interface;
using System.Drawing;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using static TemApp.Core.Utilities.Extensions.COMUtils;

namespace TemApp.OneOmp.Base
{
    public abstract class CapDoseFractionPreviewSettingsBase<TIOMIDoseFractionPreviewSettings> : DisposableObjectBase, ICapDoseFractionPreviewSettings
        where TIOMIDoseFractionPreviewSettings : class
    {
        #region Properties

        protected IPlatformAccess PlatformAccess { get; }

        protected TIOMIDoseFractionPreviewSettings IOMDoseFractionPreviewSettings { get; }

        protected abstract IResolution PixelBinning { get; set; }

        protected abstract Rectangle ReadoutArea { get; set; }


        #endregion

        protected CapDoseFractionPreviewSettingsBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMIDoseFractionPreviewSettings iomDoseFractionPreviewSettings)
            : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            IOMDoseFractionPreviewSettings = iomDoseFractionPreviewSettings.ThrowWhenNull(nameof(iomDoseFractionPreviewSettings));
        }

        IResolution ICapDoseFractionPreviewSettings.PixelBinning
        {
            get => Try(() => PixelBinning, typeof(CameraDetectorException));
            // The assignment sits inside the lambda, so writes run under Try just like reads, and
            // no check on the binning value happens here.
            set => Try(() => PixelBinning = value, typeof(CameraDetectorException));
        }

        Rectangle ICapDoseFractionPreviewSettings.ReadoutArea
        {
            get => Try(() => ReadoutArea, typeof(CameraDetectorException));
            // The Rectangle is passed through as given, and any bounds against the sensor are left
            // to the subclass.
            set => Try(() => ReadoutArea = value, typeof(CameraDetectorException));
        }
    }
}
