/*
 * Adapts a wrapped camera parameters object to ICapCameraParameters, with disposal tied to the
 * given dispose stack through CacheableModel. Subclasses provide three pairs of a supported-values
 * array and a current value, covering binning, fixed readout area and correction mode. Every
 * explicit interface member, read or write, goes through COMUtils.Try with the
 * CameraDetectorException type. Nothing here checks that a value being set appears in the matching
 * supported array; that check is left to the subclass or the wrapped object.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
	public abstract class CapCameraParametersBase<TIOMICameraParameters> : CacheableModel, ICapCameraParameters
		where TIOMICameraParameters : class
	{
		#region Internal properties
		protected TIOMICameraParameters IOMCameraParameters { get; }
		#endregion

		#region Protected abstract properties
		/// <summary>
		/// Binnings are described as IResolution values, and the current PixelBinning uses the same
		/// type.
		/// </summary>
		protected abstract IResolution[] SupportedBinnings { get; }
		protected abstract IResolution PixelBinning { get; set; }
		protected abstract CameraReadoutArea[] SupportedFixedReadoutAreas { get; }
		protected abstract CameraReadoutArea FixedReadoutArea { get; set; }
		protected abstract CorrectionMode[] SupportedCorrectionModes { get; }
		protected abstract CorrectionMode CorrectionMode { get; set; }
		#endregion

		protected CapCameraParametersBase(IDisposeStack disposeStack, TIOMICameraParameters iomCameraParameters) :
			base(disposeStack)
		{
			IOMCameraParameters = iomCameraParameters.ThrowWhenNull(nameof(iomCameraParameters));
		}

		#region Implementation of ICapCameraParameters
		IResolution[] ICapCameraParameters.SupportedBinnings =>
			COMUtils.Try(() => SupportedBinnings, typeof(CameraDetectorException));

		IResolution ICapCameraParameters.PixelBinning
		{
			get => COMUtils.Try(() => PixelBinning, typeof(CameraDetectorException));
			// The value, null included, passes straight to the subclass setter inside the wrapper.
			set => COMUtils.Try(() => PixelBinning = value, typeof(CameraDetectorException));
		}

		CameraReadoutArea[] ICapCameraParameters.SupportedFixedReadoutAreas =>
			COMUtils.Try(() => SupportedFixedReadoutAreas, typeof(CameraDetectorException));

		CameraReadoutArea ICapCameraParameters.FixedReadoutArea
		{
			get => COMUtils.Try(() => FixedReadoutArea, typeof(CameraDetectorException));
			set => COMUtils.Try(() => FixedReadoutArea = value, typeof(CameraDetectorException));
		}

		CorrectionMode[] ICapCameraParameters.SupportedCorrectionModes =>
			COMUtils.Try(() => SupportedCorrectionModes, typeof(CameraDetectorException));

		CorrectionMode ICapCameraParameters.CorrectionMode
		{
			get => COMUtils.Try(() => CorrectionMode, typeof(CameraDetectorException));
			set => COMUtils.Try(() => CorrectionMode = value, typeof(CameraDetectorException));
		}
		#endregion
	}
}
