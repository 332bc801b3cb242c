/*
 * Wraps a dose fraction recording object and reports whether saving the integrated image is
 * supported and whether it is switched on. Unlike the preview classes, it does not derive from
 * DisposableObjectBase and takes no dispose stack or platform access. Only the wrapped object is
 * stored.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using static TemApp.Core.Utilities.Extensions.COMUtils;

namespace TemApp.OneOmp.Base
{
    public abstract class CapDoseFractionRecordingBase<TIOMIDoseFractionRecording> : ICapDoseFractionRecording
        where TIOMIDoseFractionRecording : class
    {
        #region Properties

        protected TIOMIDoseFractionRecording IOMDoseFractionRecording { get; }

        protected abstract bool SupportSavingIntegratedImage { get; }

        protected abstract bool SaveIntegratedImage { get; set; }

        #endregion

        protected CapDoseFractionRecordingBase(TIOMIDoseFractionRecording iomDoseFractionRecording)
        {
            IOMDoseFractionRecording = iomDoseFractionRecording.ThrowWhenNull(nameof(iomDoseFractionRecording));
        }

        bool ICapDoseFractionRecording.SupportSavingIntegratedImage
        {
            get => Try(() => SupportSavingIntegratedImage, typeof(CameraDetectorException));
        }

        bool ICapDoseFractionRecording.SaveIntegratedImage
        {
            get => Try(() => SaveIntegratedImage, typeof(CameraDetectorException));
            // Writes go through Try with CameraDetectorException like reads, and this base does
            // not consult SupportSavingIntegratedImage before setting.
            set => Try(() => SaveIntegratedImage = value, typeof(CameraDetectorException));
        }
    }
}
