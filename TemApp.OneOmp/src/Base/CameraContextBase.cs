using System.Drawing;

using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;

using Rendario.Imaging.gen.Pipeline;

namespace TemApp.OneOmp.Base
{
	/// <summary>
	/// Base class for lightweight wrappers around IOM implementations of ICameraContext for scanning and parallel
	/// cameras.
	/// </summary>
	///
	/// <typeparam name="TIomCameraDetector">The specific IOM camera detector driving the generated context.</typeparam>
	/// <typeparam name="TIOMICameraContext">The specific IOM camera context implementation.</typeparam>
	public abstract class CameraContextBase<TIomCameraDetector, TIOMICameraContext>
		: DisposableObjectBase, ICameraContext
		where TIomCameraDetector : class, IIomCameraDetector
		where TIOMICameraContext : class
	{
		protected CameraContextBase(IPlatformAccess platformAccess, TIomCameraDetector iomCameraDetector, TIOMICameraContext iomCameraContext, bool releaseContext)
		{
			PlatformAccess = platformAccess;
			IomCameraDetector = iomCameraDetector.ThrowWhenNull(nameof(iomCameraDetector));
			IOMCameraContext = iomCameraContext.ThrowWhenNull(nameof(iomCameraContext));
			Log = new LogMessage(Constants.LogOriginator, GetType());
			if (releaseContext) DisposeStack.Push(new DisposableAction(() => COMUtils.ReleaseCOMInstance(iomCameraContext)));
		}

		#region Properties

		/// <summary>
		/// Gets or sets a log facility.
		/// </summary>
		protected ILogMessage Log { get; set; }

		/// <summary>
		/// Gets the underlying platform access.
		/// </summary>
		protected IPlatformAccess PlatformAccess { get; }

		/// <summary>
		/// The IOM detector driving this context instance.
		/// </summary>
		protected TIomCameraDetector IomCameraDetector { get; }

		/// <summary>
		/// Underlying IOM Camera context.
		/// </summary>
		protected TIOMICameraContext IOMCameraContext { get; }

		#endregion

		#region ICameraContext

		/// <summary>
		/// Hands out the wrapped IOM object itself, not a copy, so callers reach the device
		/// directly and bypass the exception translation applied by the other members.
		/// </summary>
		object ICameraContext.IOMSource
		{
			get { return IOMCameraContext; }
		}

		/// <summary>
		/// Each explicit interface member forwards to the protected abstract member of the same
		/// name inside COMUtils.Try, so derived classes implement plain logic and failures reach
		/// callers as CameraDetectorException.
		/// </summary>
		CameraAcquisitionMode ICameraContext.AcquisitionMode
		{
			get
			{
				// OverrideCOMMessage is given the interface member name so the raised exception
				// says which property failed, instead of carrying only the raw device message.
				return COMUtils.Try(
					() => AcquisitionMode,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.AcquisitionMode))
				);
			}
			set
			{
				COMUtils.Try(
					() => AcquisitionMode = value,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.AcquisitionMode))
				);
			}
		}

		CorrectionMode ICameraContext.CorrectionMode
		{
			get
			{
				return COMUtils.Try(
					() => CorrectionMode,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.CorrectionMode))
				);
			}
			set
			{
				COMUtils.Try(
					() => CorrectionMode = value,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.CorrectionMode))
				);
			}
		}

		IResolution[] ICameraContext.SupportedBinnings
		{
			get
			{
				return COMUtils.Try(
					() => SupportedBinnings,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.SupportedBinnings))
				);
			}
		}

		BinningMode[] ICameraContext.SupportedBinningModes
		{
			get
			{
				return COMUtils.Try(
					() => SupportedBinningModes,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.SupportedBinningModes))
				);
			}
		}

		IResolution ICameraContext.PixelBinning
		{
			get
			{
				return COMUtils.Try(
					() => PixelBinning,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.PixelBinning))
				);
			}
			set
			{
				COMUtils.Try(
					() => PixelBinning = value,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.PixelBinning))
				);
			}
		}

		Rectangle ICameraContext.MaximumReadOutArea
		{
			get
			{
				return COMUtils.Try(
					() => MaximumReadOutArea,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.MaximumReadOutArea))
				);
			}
		}

		Rectangle ICameraContext.ReadoutArea
		{
			get
			{
				return COMUtils.Try(
					() => ReadoutArea,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.ReadoutArea))
				);
			}
			set
			{
				COMUtils.Try(
					() => ReadoutArea = value,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.ReadoutArea))
				);
			}
		}

		CameraReadoutArea ICameraContext.FixedReadoutArea
		{
			// Unlike the other members, FixedReadoutArea passes no message override, so a failure
			// here keeps whatever message COMUtils.Try produces by default.
			get { return COMUtils.Try(() => FixedReadoutArea, typeof(CameraDetectorException)); }
			set { COMUtils.Try(() => FixedReadoutArea = value, typeof(CameraDetectorException)); }
		}

		Rendario.Applications.Common.Types.RangeData<double> ICameraContext.ExposureTimeRange
		{
			get
			{
				return COMUtils.Try(
					() => ExposureTimeRange,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.ExposureTimeRange))
				);
			}
		}

		double ICameraContext.ExposureTime
		{
			get
			{
				return COMUtils.Try(
					() => ExposureTime,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.ExposureTime))
				);
			}
			set
			{
				COMUtils.Try(
					() => ExposureTime = value,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.ExposureTime))
				);
			}
		}

		IPipelineSource ICameraContext.Output
		{
			get
			{
				return COMUtils.Try(
					() => Output,
					typeof(CameraDetectorException),
					x => x.OverrideCOMMessage(nameof(ICameraContext.Output))
				);
			}
		}

		/// <inheritdoc/>
		bool ICameraContext.Revise()
		{
			// Revise is where property changes made earlier on this context are applied, so a
			// failure may surface here instead of at the setter that caused it.
			return COMUtils.Try(
				Revise,
				typeof(CameraDetectorException),
				x => x.OverrideCOMMessage(nameof(ICameraContext.Revise))
			);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Gets or sets the acquisition mode.
		/// </summary>
		protected abstract CameraAcquisitionMode AcquisitionMode { get; set; }

		/// <summary>
		/// Gets or sets the correction mode.
		/// </summary>
		protected abstract CorrectionMode CorrectionMode { get; set; }

		/// <summary>
		/// Gets the supported pixel bin factors.
		/// </summary>
		protected abstract IResolution[] SupportedBinnings { get; }

		/// <summary>
		/// Gets the supported pixel binning modes.
		/// </summary>
		protected abstract BinningMode[] SupportedBinningModes { get; }

		/// <summary>
		/// Gets or sets the pixel bin.
		/// </summary>
		protected abstract IResolution PixelBinning { get; set; }

		/// <summary>
		/// Gets or sets the readout area on the sensor.
		/// </summary>
		protected abstract Rectangle ReadoutArea { get; set; }

		/// <summary>
		/// Gets or sets the fixed readout area on the sensor.
		/// </summary>
		protected abstract CameraReadoutArea FixedReadoutArea { get; set; }

		/// <summary>
		/// Gets the maximum readout area on the sensor.
		/// </summary>
		protected abstract Rectangle MaximumReadOutArea { get; }

		/// <summary>
		/// Gets the supported exposure time range.
		/// </summary>
		protected abstract Rendario.Applications.Common.Types.RangeData<double> ExposureTimeRange { get; }

		/// <summary>
		/// Gets or sets the exposure time.
		/// </summary>
		protected abstract double ExposureTime { get; set; }

		/// <summary>
		/// Gets the pipeline source that supplies this camera.
		/// </summary>
		protected abstract IPipelineSource Output { get; }

		/// <summary>
		/// Implements the changes, which were done on acquisition camera context’s properties before.
		/// </summary>
		/// <returns> if the function was passed successfully and without any error, otherwise returns false </returns>
		protected abstract bool Revise();

		#endregion

	}
}
