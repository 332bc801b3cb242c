/*
 * Adapts a wrapped integrated-image alignment object to ICapAlignIntegratedImage. Subclasses
 * implement the raw Enabled flag and MinimumExposureTime against the object stored at
 * construction. The explicit interface members call them through COMUtils.Try with the
 * CameraDetectorException type: Enabled for both read and write, and MinimumExposureTime for read
 * only.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
	public abstract class CapAlignIntegratedImageBase<TIOMIAlignIntegratedImage> : ICapAlignIntegratedImage
		where TIOMIAlignIntegratedImage : class
	{
		#region Internal properties
		protected TIOMIAlignIntegratedImage IOMAlignIntegratedImage { get; }
		#endregion

		#region Protected abstract properties
		protected abstract bool Enabled { get; set; }
		/// <summary>
		/// This value is read-only, and the interface offers no setter for it either.
		/// </summary>
		protected abstract double MinimumExposureTime { get; }
		#endregion

		protected CapAlignIntegratedImageBase(TIOMIAlignIntegratedImage iomAlignIntegratedImage)
		{
			IOMAlignIntegratedImage = iomAlignIntegratedImage.ThrowWhenNull(nameof(iomAlignIntegratedImage));
		}

		#region Implementation of ICapAlignIntegratedImage
		bool ICapAlignIntegratedImage.Enabled
		{
			get => COMUtils.Try(() => Enabled, typeof(CameraDetectorException));
			set => COMUtils.Try(() => Enabled = value, typeof(CameraDetectorException));
		}

		double ICapAlignIntegratedImage.MinimumExposureTime =>
			COMUtils.Try(() => MinimumExposureTime, typeof(CameraDetectorException));
		#endregion
	}
}
