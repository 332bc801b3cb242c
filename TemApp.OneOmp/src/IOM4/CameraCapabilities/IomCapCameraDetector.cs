/*
 * Adapts the COM camera detector held by the base class to the base class's capability-based
 * camera model. The constructor requires the identification, operational-status, status-event and
 * camera-information interfaces and throws when one is missing. It then obtains the capability
 * wrappers through helper utilities that take DisposeStack, and finally subscribes to status and
 * insertion events. Many capability queries open a temporary single-acquisition mode through
 * CreateCameraAcquisitionMode, read one value and dispose it. The dose-fraction helpers do the
 * same with the DoseFractionRecording mode. Event handlers turn COM notifications into the base
 * class's Raise calls.
 */
using Iom4AcquisitionRCW;
using System;
using System.Drawing;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.IOM4.Interfaces;
using Rendario.SharedObjects;
using CorrectionMode = Rendario.Applications.Common.Omp.Interface.CorrectionMode;
using IProtectionStatus = TemApp.OneOmp.Interfaces.IProtectionStatus;
using ProtectionMechanism = TemApp.OneOmp.Interfaces.ProtectionMechanism;
using OutputFileFormat = TemApp.OneOmp.Interfaces.CameraCapabilities.OutputFileFormat;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public class IomCapCameraDetector : IomCameraDetectorBase<IAcquisitionFactory>
	{
		private ICapDeviceInformation CapDeviceInformation { get; }
		
		private ICapBlankerShutterControl CapBlankerShutterControl { get; }
		
		private ICapInsertableDevice CapInsertableDevice { get; }
		
		private IProtectionStatus CapProtectionStatus { get; }
		
		protected IDeviceIdentification IOMDeviceIdentification { get; }
		
		protected ICameraInformation IOMCameraInformation { get; }
		
		protected IOperationalStatus IOMOperationalStatus { get; }
		/// <summary>
		/// This one can be null: the constructor queries it without ThrowWhenNull, so
		/// IgnoreUnavailableStorageSystem must guard every use.
		/// </summary>
		protected IStorageSystemService IOMStorageSystemService { get; }
		
		protected override bool SupportsCapabilities => true;
		protected override Detector Id => CapDeviceInformation.Id;
		protected override Guid PhysicalDeviceId => CapDeviceInformation.PhysicalDeviceId;
		protected override string Name => CacheProperty(() => IOMDeviceIdentification.Name);
		protected override string CommercialName => CapDeviceInformation.CommercialName;
		protected override CameraLocation Location => CapDeviceInformation.Location;
		
		/// <summary>
		/// Maps only the single and continuous CAP modes to OMP modes, in that order, and drops the
		/// others. For example, CAP modes {SingleAcquisition, DoseFractionRecording} give
		/// [SINGLE_ACQUISITION].
		/// </summary>
		protected override CameraAcquisitionMode[] SupportedAcquisitionModes => CacheProperty(() =>
		{
			var supportedAcquisitionModes = new System.Collections.Generic.List<CameraAcquisitionMode>();
			if (CapAcquisitionModes.Contains(CapAcquisitionMode.SingleAcquisition))
			{
				supportedAcquisitionModes.Add(CameraAcquisitionMode.SINGLE_ACQUISITION);
			}

			if (CapAcquisitionModes.Contains(CapAcquisitionMode.ContinuousAcquisition))
			{
				supportedAcquisitionModes.Add(CameraAcquisitionMode.CONTINUOUS_ACQUISITION);
			}
			return supportedAcquisitionModes.ToArray();
		});

		/// <summary>
		/// CreateCameraAcquisitionMode checks requests against this list, so it decides which modes
		/// can be opened at all.
		/// </summary>
		protected override CapAcquisitionMode[] CapAcquisitionModes => CacheProperty(() => IOMCameraDetector.GetCapAcquisitionModes().ToArray());
		
		protected override Rectangle MaximumReadOutArea => CacheProperty(() => IOMCameraInformation.SensorSize.ToRectangle());
		
		protected override IVector PixelSize => CacheProperty(() => IOMCameraInformation.PhysicalPixelSize.ToVector());
		
		/// <summary>
		/// Newer servers that also expose protection status derive this from the protection
		/// mechanisms. Otherwise it falls back to ICameraDetector2.IsDoseSensitive, which gives
		/// false when the COM object does not implement that interface. The fallback also applies
		/// when the server is new enough but protection status is unavailable.
		/// </summary>
		protected override bool DoseSensitive => CacheProperty(() =>
		{
			if (Instrument.Configuration.TemServerVersion >= Constants.MinimalVersionForCapDoseSensitiveInformation
				&& SupportsProtectionStatus)
			{
				return ProtectionStatus.ProtectionMechanisms.Contains(ProtectionMechanism.DosePrediction)
				       || ProtectionStatus.ProtectionMechanisms.Contains(ProtectionMechanism.OverdoseDetection);
			}

			return IOMCameraDetector is IomAcquisitionCameraRCW.ICameraDetector2 cameraDetector2
				&& cameraDetector2.IsDoseSensitive;
		});

		/// <summary>
		/// Each read queries COM and casts the cause ID the same way OnIsOperationalChanged does,
		/// so polled and pushed states agree.
		/// </summary>
		protected override CameraState State => ((NotOperationalCause)IOMOperationalStatus.IsOperational.notOperationalCauseID).ToOmpCameraState();

		protected override string NotOperationalReason => IOMOperationalStatus.IsOperational.notOperationalCauseDescription;
		
		protected override bool Insertable => CapInsertableDevice.IsAvailable;
		
		protected override DetectorInsertionState InsertionState => CapInsertableDevice.InsertionState;
		
		protected override double InsertionDelay => CacheProperty(() => (double) Instrument.OmpConfiguration.CameraInsertionDelay);
		
		protected override bool SupportsShutterControl => CapBlankerShutterControl.IsAvailable;
		
		protected override ShutteringMode ShutteringMode
		{
			get => CapBlankerShutterControl.ShutteringMode;
			set => CapBlankerShutterControl.ShutteringMode = value;
		}
		
		protected override ShutteringMode[] AvailableShutteringModes => CapBlankerShutterControl.AvailableShutteringModes;
		
		/// <summary>
		/// The temporary single-acquisition mode is disposed as soon as the value is read. On a
		/// camera without single acquisition, CreateCameraAcquisitionMode throws
		/// InvalidOperationException. The same applies to the other properties built this way
		/// below.
		/// </summary>
		protected override CorrectionMode[] SupportedCorrectionModes => CacheProperty(() =>
		{
			using (var cameraAcquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.SingleAcquisition))
			{
				return cameraAcquisitionMode.Object.CameraParameters.SupportedCorrectionModes;
			}
		});

		protected override CameraReadoutArea[] SupportedReadoutAreas => CacheProperty(() =>
		{
			using (var cameraAcquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.SingleAcquisition))
			{
				return cameraAcquisitionMode.Object.CameraParameters.SupportedFixedReadoutAreas;
			}
		});
		protected override bool SupportsPreExposure => false;
		protected override bool SupportsElectronCounting => CacheProperty(() =>
		{
			using (var cameraAcquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.SingleAcquisition))
			{
				return cameraAcquisitionMode.Object.SupportsElectronCounting;
			}
		});

		/// <summary>
		/// The optimal conversion range is offered exactly when electron counting is.
		/// </summary>
		protected override bool SupportsOptimalConversionRange => SupportsElectronCounting;
		protected override RangeData<double> OptimalConversionRange => CacheProperty(() =>
		{
			using (var cameraAcquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.SingleAcquisition))
			{
				return cameraAcquisitionMode.Object.ElectronCounting.OptimalConversionRange;
			}
		});

		protected override IResolution[] SupportedPixelBinningValues => CacheProperty(() =>
		{
			using (var cameraAcquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.SingleAcquisition))
			{
				return cameraAcquisitionMode.Object.CameraParameters.SupportedBinnings;
			}
		});
		
		protected override bool SupportsProtectionStatus => CapProtectionStatus.IsAvailable;

		/// <summary>
		/// This throws instead of returning null, so callers must check SupportsProtectionStatus
		/// first, as DoseSensitive does.
		/// </summary>
		protected override IProtectionStatus ProtectionStatus => SupportsProtectionStatus
			? (IProtectionStatus) CapProtectionStatus
			: throw new NotSupportedException(GetNotSupportedMessage(nameof(ProtectionStatus)));

		/// <summary>
		/// When the storage service is absent, this reads as false and ignores writes.
		/// </summary>
		protected override bool IgnoreUnavailableStorageSystem
		{
			get => IOMStorageSystemService?.IgnoreUnavailableStorageSystem ?? false;
			set
			{
				if (IOMStorageSystemService == null)
				{
					return;
				}

				IOMStorageSystemService.IgnoreUnavailableStorageSystem = value;
			}
		}
		
		/// <summary>
		/// The order matters here. Name reads IOMDeviceIdentification, which the protection-status
		/// lookup needs. SubscribeToEvents uses CapInsertableDevice.Events, so it must run last.
		/// </summary>
		public IomCapCameraDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IAcquisitionFactory iomAcquisitionFactory)
			: base(disposeStack, platformAccess, instrument, iomAcquisitionFactory)
		{
			// COM interfaces
			IOMDeviceIdentification = IOMCameraDetector.As<IDeviceIdentification>().ThrowWhenNull("IOMIDeviceIdentification");
			IOMOperationalStatus = IOMCameraDetector.As<IOperationalStatus>().ThrowWhenNull("IOMIOperationalStatus");
			// The event interface is queried from the operational-status object, not from the
			// detector.
			var IomOperationalStatusEvents = IOMOperationalStatus.As<IOperationalStatusEvents_Event>().ThrowWhenNull("IOMIOperationalStatusEvents");
			IOMCameraInformation = IOMCameraDetector.As<ICameraInformation>().ThrowWhenNull("IOMICameraInformation");
			
			// Capabilities
			CapDeviceInformation = CapDeviceInformationUtils.GetSupportedCapDeviceInformation(DisposeStack, IOMCameraDetector);
			CapBlankerShutterControl = CapBlankerShutterControlUtils.GetSupportedCapBlankerShutterControl(DisposeStack, IOMCameraDetector);
			CapInsertableDevice = CapInsertableDeviceUtils.GetSupportedCapInsertableDevice(DisposeStack, IOMCameraDetector);
			CapProtectionStatus = CapProtectionStatusUtils.GetSupportedCapProtectionStatus(DisposeStack, IOMCameraDetector, PlatformAccess, Name);
			
			// Absence is allowed here, unlike the interfaces above.
			IOMStorageSystemService = IOMCameraDetector.As<IStorageSystemService>();
			
			SubscribeToEvents(IomOperationalStatusEvents);
		}
		
		/// <summary>
		/// Rejects modes missing from CapAcquisitionModes before touching COM. Creation runs
		/// through the COM dispatcher, with the converted interface ID passed by ref. The caller
		/// owns the returned disposable wrapper and must dispose it.
		/// </summary>
		protected override IDisposable<ICapCameraAcquisitionMode> CreateCameraAcquisitionMode(CapAcquisitionMode acquisitionMode)
		{
			if (!CapAcquisitionModes.Contains(acquisitionMode))
			{
				throw new InvalidOperationException($"Camera does not support {acquisitionMode}");
			}

			var iomCameraAcquisitionMode = PlatformAccess.COMDispatcher.Invoke(() =>
			{
				var id = acquisitionMode.ToIomInterfaceId();
				return IOMCameraDetector.CreateAcquisitionMode(ref id);
			});
			var cameraAcquisitionMode = new CapCameraAcquisitionMode(PlatformAccess, Name, acquisitionMode, iomCameraAcquisitionMode, true);
			return cameraAcquisitionMode.ToDisposable();
		}
		
		protected override IDisposable<ICameraContext> CreateCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode)
		{
			var cameraContext = new CapCameraContext(PlatformAccess, this, cameraAcquisitionMode);
			return cameraContext.ToDisposable();
		}
		
		protected override IDisposable<ICameraTask> CreateCameraTask(ICapCameraAcquisitionMode cameraAcquisitionMode)
		{
			var cameraTask = new CapCameraTask(PlatformAccess, cameraAcquisitionMode);
			return cameraTask.ToDisposable();
		}
		
		protected override IDisposable<ICameraExposureSettings> CreateCameraExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode)
		{
			// Creation is delegated to the mode's own exposure-settings factory, so the result
			// depends on which mode is passed.
			return cameraAcquisitionMode.ExposureSettingsFactory.CreateCameraExposureSettings(cameraAcquisitionMode);
		}

		/// <summary>
		/// The camera always reports itself as enabled, and Enable and Disable do nothing.
		/// </summary>
		protected override bool IsEnabled()
		{
			return true;
		}

		protected override void Enable()
		{
		}

		protected override void Disable()
		{
		}
		
		protected override void Insert()
		{
			CapInsertableDevice.Insert();
		}

		protected override void Retract()
		{
			CapInsertableDevice.Retract();
		}

		private void SubscribeToEvents(IOperationalStatusEvents_Event operationalStatusEvents)
		{
			// Associate receives both the += and -= lambdas. Pushing its result onto DisposeStack
			// ties detaching the handler to the stack's disposal.
			DisposeStack.Push(operationalStatusEvents.Associate(x => x.IsOperationalChanged += OnIsOperationalChanged,
				x => x.IsOperationalChanged -= OnIsOperationalChanged));
			DisposeStack.Push(CapInsertableDevice.Events.Associate(x => x.InsertionStateChanged += OnInsertionStateChanged,
				x => x.InsertionStateChanged -= OnInsertionStateChanged));
		}

		private void OnIsOperationalChanged(OperationalStatusInfo statusInfo)
		{
			RaiseStateChanged(((NotOperationalCause)statusInfo.notOperationalCauseID).ToOmpCameraState());
		}

		private void OnInsertionStateChanged(DetectorInsertionState value)
		{
			RaiseInsertionStateChanged(value);
		}
		
		/// <summary>
		/// Returns 0 when the dose-fraction mode is missing or neither dynamic fractionation type
		/// is supported. Otherwise it builds settings for the type chosen by GetDummyFractionation
		/// and reads their maximum. Both disposables are released by the nested usings.
		/// </summary>
		protected int GetMaximumNumberOfDoseFractions()
		{
			if (CapAcquisitionModes.Contains(CapAcquisitionMode.DoseFractionRecording))
			{
				using (var cameraAcquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.DoseFractionRecording))
				{
					var fractionation = GetDummyFractionation(cameraAcquisitionMode.Object);
					if (fractionation == null)
					{
						return 0;
					}

					using (var doseFractionation = cameraAcquisitionMode.Object.DoseFractionationFactory.CreateFractionationSettings(fractionation))
					{
						return doseFractionation.Object.MaxNumberOfFractions;
					}
				}
			}

			return 0;
		}
		
		protected bool GetSupportsFractionationType(FractionationType fractionationType)
		{
			if (CapAcquisitionModes.Contains(CapAcquisitionMode.DoseFractionRecording))
			{
				using (var cameraAcquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.DoseFractionRecording))
				{
					return cameraAcquisitionMode.Object.DoseFractionationFactory.SupportsFractionationType(fractionationType);
				}
			}

			return false;
		}

		/// <summary>
		/// Returns false when the dose-fraction mode is missing or the given type is unsupported.
		/// Only then are settings created for that type and their formats checked for TIFF_LZW.
		/// </summary>
		protected bool GetSupportsTiffLzwFileFormat(FractionationType fractionationType)
		{
			if (CapAcquisitionModes.Contains(CapAcquisitionMode.DoseFractionRecording))
			{
				using (var cameraAcquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.DoseFractionRecording))
				{
					var supportsFractionationType = cameraAcquisitionMode.Object.DoseFractionationFactory.SupportsFractionationType(fractionationType);
					if (supportsFractionationType == false)
					{
						return false;
					}

					var fractionation = fractionationType.ToOmpFractionationType();
					using (var doseFractionation = cameraAcquisitionMode.Object.DoseFractionationFactory.CreateFractionationSettings(fractionation))
					{
						return doseFractionation.Object.SupportedFileFormats.Contains(OutputFileFormat.TIFF_LZW);
					}
				}
			}

			return false;
		}
		
		/// <summary>
		/// Returns default when dynamic range control is unsupported or MaximumStepsHigh is 0.
		/// Otherwise the range runs from 1 up to MaximumStepsHigh, so 8 gives [1, 8]. It needs
		/// single acquisition, or CreateCameraAcquisitionMode throws.
		/// </summary>
		protected RangeData<int> GetSupportedNumberOfCombinedSubFramesRange()
		{
			using (var cameraAcquisitionMode = CreateCameraAcquisitionMode(CapAcquisitionMode.SingleAcquisition))
			{
				if (cameraAcquisitionMode.Object.SupportsDynamicRangeControl == false)
				{
					return default;
				}

				var dynamicRangeCapabilities = cameraAcquisitionMode.Object.DynamicRangeControl.SupportedDynamicRangeCapabilities;
				return (dynamicRangeCapabilities.MaximumStepsHigh == 0)
					? default
					: new RangeData<int>(1, dynamicRangeCapabilities.MaximumStepsHigh);
			}
		}
		
		/// <summary>
		/// Picks a fractionation type only so that settings can be created and queried. Equidistant
		/// is preferred, varidistant is the fallback, and null means neither is supported, which
		/// GetMaximumNumberOfDoseFractions turns into 0.
		/// </summary>
		private static IFractionationType GetDummyFractionation(ICapCameraAcquisitionMode cameraAcquisitionMode)
		{
			var dynamicFractionationType = FractionationType.EquidistantFractionation;
			if (cameraAcquisitionMode.DoseFractionationFactory.SupportsFractionationType(dynamicFractionationType))
			{
				return dynamicFractionationType.ToOmpFractionationType();
			}

			dynamicFractionationType = FractionationType.VaridistantFractionation;
			if (cameraAcquisitionMode.DoseFractionationFactory.SupportsFractionationType(dynamicFractionationType))
			{
				return dynamicFractionationType.ToOmpFractionationType();
			}

			return null;
		}
	}
}
