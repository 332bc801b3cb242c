/*
 * Camera context that sits between a detector and an acquisition mode; the non-generic class fixes
 * the detector type to IIomCameraDetector. The generic class maps each base-class setting to one
 * of three sources: the detector, the mode's camera parameters, or an exposure-settings object it
 * creates and registers for disposal. Settings routed through the mode's capabilities throw
 * NotSupportedException when the mode lacks that capability.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using Rendario.Imaging.gen.Pipeline;
using System;
using System.Drawing;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public class CapCameraContext : CapCameraContext<IIomCameraDetector>
	{
		public CapCameraContext(IPlatformAccess platformAccess, IIomCameraDetector iomCameraDetector, ICapCameraAcquisitionMode cameraAcquisitionMode)
			: base(platformAccess, iomCameraDetector, cameraAcquisitionMode)
		{ }
	}

	public abstract class CapCameraContext<TIomCameraDetector> : CameraContextBase<TIomCameraDetector, ICapCameraAcquisitionMode>
		where TIomCameraDetector : class, IIomCameraDetector
	{
		/// <summary>
		/// Reads IOMCameraContext from the base, which is typed as the acquisition mode passed to
		/// the constructor.
		/// </summary>
		protected ICapCameraAcquisitionMode CameraAcquisitionMode { get { return IOMCameraContext; } }

		protected IDisposable<ICameraExposureSettings> DisposableCameraExposureSettings { get; set; }
		protected ICameraExposureSettings CameraExposureSettings { get { return DisposableCameraExposureSettings.Object; } }
		/// <summary>
		/// This is a cast, not As, so it throws InvalidCastException if the detector's settings
		/// object does not implement ICapExposureSettings.
		/// </summary>
		protected ICapExposureSettings CapExposureSettings { get { return (ICapExposureSettings)CameraExposureSettings; } }


		protected override CameraAcquisitionMode AcquisitionMode
		{
			get { return CameraAcquisitionMode.AcquisitionMode.ToCameraAcquisitionMode(); }
			set { }
		}
		protected override CorrectionMode CorrectionMode
		{
			// Goes through CameraParameters, so correction mode, binning and fixed readout area
			// all throw NotSupportedException on a mode without camera parameters.
			get { return CameraAcquisitionMode.CameraParameters.CorrectionMode; }
			set { CameraAcquisitionMode.CameraParameters.CorrectionMode = value; }
		}
		protected override IResolution[] SupportedBinnings { get { return CameraAcquisitionMode.CameraParameters.SupportedBinnings; } }
		protected override BinningMode[] SupportedBinningModes { get { return IomCameraDetector.SupportedBinningModes; } }
		protected override IResolution PixelBinning
		{
			get { return CameraAcquisitionMode.CameraParameters.PixelBinning; }
			set { CameraAcquisitionMode.CameraParameters.PixelBinning = value; }
		}
		protected override Rectangle MaximumReadOutArea { get { return IomCameraDetector.MaximumReadOutArea; } }
		protected override Rectangle ReadoutArea { get; set; }
		protected override CameraReadoutArea FixedReadoutArea
		{
			get { return CameraAcquisitionMode.CameraParameters.FixedReadoutArea; }
			set { CameraAcquisitionMode.CameraParameters.FixedReadoutArea = value; }
		}
		protected override RangeData<Double> ExposureTimeRange { get { return CameraExposureSettings.SupportedExposureTimeRange; } }
		protected override Double ExposureTime
		{
			get { return CameraExposureSettings.ExposureTime; }
			set { CameraExposureSettings.ExposureTime = value; }
		}
		protected override IPipelineSource Output => CameraAcquisitionMode.AcquisitionOutput.Output;


		protected CapCameraContext(IPlatformAccess platformAccess, TIomCameraDetector iomCameraDetector, ICapCameraAcquisitionMode cameraAcquisitionMode)
			: base(platformAccess, iomCameraDetector, cameraAcquisitionMode, false)
		{
			// Created by the detector for this acquisition mode and pushed on the base's
			// DisposeStack, which exists because the base constructor has already run. Push's
			// result is kept and backs the exposure time properties.
			DisposableCameraExposureSettings = DisposeStack.Push(iomCameraDetector.CreateCameraExposureSettings(cameraAcquisitionMode));
		}

		protected override bool Revise()
		{
			// Delegates to the mode's parameter validation, which throws NotSupportedException
			// when the IOM mode lacks IParameterValidation.
			return CameraAcquisitionMode.ParameterValidation.Revise();
		}
	}
}
