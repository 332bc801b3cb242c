/*
 * Converts between the shared Acquisition record and the settings of a camera detector, behind the
 * ICameraAcqParams contract. The constructor builds the readout, exposure and shuttering parameter
 * objects, all wrapping the same IomCameraDetector, so every setting they write goes to that one
 * detector. FromSharedAcquisition copies values in and sets the pre-exposure values only when the
 * scan optimized shutter is selected, while ToSharedAcquisition builds the reverse record.
 * GetExposureTimeRange reads the range from a temporary detector context. The explicit interface
 * members only forward to protected virtual methods, which subclasses can override.
 */
using Rendario;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using Rendario.SharedObjects;
using System;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Generic.Camera
{
    using Acquisition = Rendario.SharedObjects.Acquisition;
#region Class declarations

	/// <summary>
	/// Camera acquisition parameters for the OneOmp application.
	/// </summary>
	public class CameraAcqParams<TIomCameraDetector, TCameraDetector> : ICameraAcqParams
		where TIomCameraDetector : class, IIomCameraDetector
		where TCameraDetector : class, ICameraDetector
	{
#endregion

#region Fields

		protected TIomCameraDetector IomCameraDetector { get; }
		protected TCameraDetector CameraDetector { get; }
		/// <summary>
		/// These three are get-only and assigned once in the constructor, so they always wrap the
		/// detector supplied at construction.
		/// </summary>
		protected ICameraReadoutParams Readout { get; }
		protected ICameraExposureParams Exposure { get; }
		protected ICameraShutteringParams Shuttering { get; }

#endregion

#region Constructors

		/// <inheritdoc />
		public CameraAcqParams(TIomCameraDetector iomCameraDetector, TCameraDetector cameraDetector)
		{
			// Both arguments go through ThrowWhenNull before being stored, and the parameter
			// objects below are built from the stored property.
			IomCameraDetector = iomCameraDetector.ThrowWhenNull(nameof(iomCameraDetector));
			CameraDetector = cameraDetector.ThrowWhenNull(nameof(cameraDetector));

			Readout = new CameraReadoutParams(IomCameraDetector);
			Exposure = new CameraExposureParams(IomCameraDetector);
			Shuttering = new CameraShutteringParams(IomCameraDetector);
		}

#endregion

#region Public methods

#region ICameraAcqParams implementations

		ICameraDetector ICameraAcqParams.CameraDetector => CameraDetector;
		ICameraReadoutParams ICameraAcqParams.Readout => Readout;
		ICameraExposureParams ICameraAcqParams.Exposure => Exposure;
		ICameraShutteringParams ICameraAcqParams.Shuttering => Shuttering;

		/// <inheritdoc />
		void ICameraAcqParams.FromSharedAcquisition(Acquisition acquisitionSettings) => FromSharedAcquisition(acquisitionSettings);

		/// <inheritdoc />
		Acquisition ICameraAcqParams.ToSharedAcquisition() => ToSharedAcquisition();

		/// <inheritdoc />
		void ICameraAcqParams.GetExposureTimeRange(out double minimum, out double maximum)
		{
			// The out-parameter overload calls the same method as the RangeData overload, so both
			// report the same range.
			var exposureTimeRange = GetExposureTimeRange();

			minimum = exposureTimeRange.Minimum;
			maximum = exposureTimeRange.Maximum;
		}

		RangeData<double> ICameraAcqParams.GetExposureTimeRange() => GetExposureTimeRange();

#endregion

#endregion

#region Protected methods

		/// <inheritdoc />
		protected virtual void FromSharedAcquisition(Acquisition acquisitionSettings)
		{
			//
			// Set the params based on the given acquisition data
			//
			Readout.Binning.X = acquisitionSettings.Camera.Binning.X;
			Readout.Binning.Y = acquisitionSettings.Camera.Binning.Y;
			Readout.Area = acquisitionSettings.Camera.ReadoutArea;
			// This value can be replaced further down if CameraSpecificInput carries a
			// FixedReadoutArea entry, which then takes precedence.
			Readout.FixedReadoutArea = acquisitionSettings.Camera.FixedReadoutArea.ToCameraReadoutArea();

			Exposure.ExposureTime = acquisitionSettings.Camera.ExposureTime;
			// The shuttering mode must be set before the check below, because that check reads the
			// mode written here.
			Shuttering.ShutteringMode = acquisitionSettings.OverwriteShutteringMode(Shuttering.ShutteringMode, Shuttering.SupportedShutteringModes);

			var preExposureTime = acquisitionSettings.Camera.PreExposureTime;
			var preExposurePauseTime = acquisitionSettings.Camera.PreExposurePauseTime;

			//
			// Scan optimized shutter
			//
			if (Shuttering.ShutteringMode == ShutteringMode.ScanOptimizedShutter)
			{
				var exposureMode = ExposureMode.NormalExposure;

				// PreExposureTime wins over the pause: with 0.2 and 0.5 the mode is PreExposure,
				// with 0 and 0.5 it is PreExposureAndPause, and with both 0 it stays
				// NormalExposure.
				if (RangeComparer.Compare(preExposureTime, 0.0) > 0)
				{
					exposureMode = ExposureMode.PreExposure;
				}
				else if (RangeComparer.Compare(preExposurePauseTime, 0.0) > 0)
				{
					exposureMode = ExposureMode.PreExposureAndPause;
				}

				Exposure.ExposureMode = exposureMode;
				// Both times are copied even when they are zero, so in this mode the exposure
				// object mirrors the incoming record.
				Exposure.PreExposureTime = preExposureTime;
				Exposure.PreExposurePauseTime = preExposurePauseTime;
			}

			//
			// Read additional values from CameraSpecificInput
			//
			if (acquisitionSettings.Camera.CameraSpecificInput.TryGetValue("FixedReadoutArea", out var readoutArea))
			{
				// The entry is turned into text and parsed into CameraReadoutArea by name or
				// number. Enum.Parse throws if the text matches neither.
				Readout.FixedReadoutArea = (CameraReadoutArea)Enum.Parse(typeof(CameraReadoutArea), readoutArea.ToString());
			}
		}

		/// <inheritdoc />
		protected virtual Acquisition ToSharedAcquisition()
		{
			//
			// Create the acquisition settings
			//
			var acquisitionSettings = new Acquisition
			{
				Camera =
				{
					Name = CameraDetector.Name,
					PreExposureSupported = Shuttering.SupportedShutteringModes.Contains(ShutteringMode.ScanOptimizedShutter),
					ReadoutArea = Readout.Area,
					Binning = new System.Drawing.Point(Readout.Binning.X, Readout.Binning.Y),
					ExposureTime = Exposure.ExposureTime,
					FixedReadoutArea = Readout.FixedReadoutArea.ToRendarioSharedObjectFixedReadoutArea()
				}
			};

			//
			// Add additional values to the CameraSpecificInput
			// 
			if (acquisitionSettings.Camera.CameraSpecificInput == null)
			{
				// A dictionary is created when the initializer left none, so the key can be
				// written below.
				acquisitionSettings.Camera.CameraSpecificInput = new System.Collections.Generic.Dictionary<string, object>();
			}

			// The value is stored as its string form, which is the form FromSharedAcquisition
			// parses back with Enum.Parse.
			acquisitionSettings.Camera.CameraSpecificInput["FixedReadoutArea"] = Readout.FixedReadoutArea.ToString();

			return acquisitionSettings;
		}

		/// <inheritdoc />
		protected virtual RangeData<double> GetExposureTimeRange()
		{
			// The context is built from the acquisition mode's Object, so the mode is created
			// first. The nested using blocks dispose the context and then the mode once the range
			// is read.
			using (var capCameraAcquisitionMode = IomCameraDetector.CreateCameraAcquisitionMode(this.GetCapAcquisitionMode(false)))
			using (var context = IomCameraDetector.CreateCameraContext(capCameraAcquisitionMode.Object))
			{
				return context.Object.ExposureTimeRange;
			}
		}

#endregion
	}
}
