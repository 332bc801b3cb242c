/*
 * Adapts a wrapped detector object of type TIOMICameraDetector to the IIomCameraDetector and
 * IIomCameraDetectorEvents interfaces. Concrete subclasses supply every property and operation as
 * protected abstract members, and the explicit interface members only forward to them, so outside
 * code reaches this surface only through the interfaces. Subclasses report changes by calling
 * RaiseStateChanged or RaiseInsertionStateChanged, which queue the handler calls on the platform
 * event dispatcher instead of running them on the caller's thread. The supported binning modes are
 * the one value derived here, computed from the pixel binning values inside the base class's
 * CacheProperty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using Rendario.SharedObjects;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Logging;
using TemApp.Core.Utilities.Models;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;
using TemApp.OneOmp.IOM4;
using ILogger = TemApp.Core.Utilities.Logging.ILogger;

namespace TemApp.OneOmp.Base
{
	public abstract class IomCameraDetectorBase<TIOMICameraDetector> : CacheableModel, IIomCameraDetector, IIomCameraDetectorEvents
		where TIOMICameraDetector : class
	{
		protected abstract bool SupportsCapabilities { get; }
		protected abstract Detector Id { get; }
		protected abstract Guid PhysicalDeviceId { get; }
		protected abstract string Name { get; }
		protected abstract string CommercialName { get; }
		protected abstract CameraLocation Location { get; }
		protected abstract bool Insertable { get; }
		protected abstract DetectorInsertionState InsertionState { get; }
		protected abstract double InsertionDelay { get; }
		protected abstract CameraState State { get; }
		protected abstract string NotOperationalReason { get; }
		protected abstract IVector PixelSize { get; }
		protected abstract bool DoseSensitive { get; }
		protected abstract bool SupportsShutterControl { get; }
		protected abstract CorrectionMode[] SupportedCorrectionModes { get; }
		protected abstract CameraReadoutArea[] SupportedReadoutAreas { get; }
		protected abstract bool SupportsPreExposure { get; }
		protected abstract ShutteringMode ShutteringMode { get; set; }
		protected abstract ShutteringMode[] AvailableShutteringModes { get; }
		protected abstract IResolution[] SupportedPixelBinningValues { get; }
		protected abstract Rectangle MaximumReadOutArea { get; }
		protected abstract CameraAcquisitionMode[] SupportedAcquisitionModes { get; }
		protected abstract CapAcquisitionMode[] CapAcquisitionModes { get; }
		protected abstract bool SupportsElectronCounting { get; }
		protected abstract bool SupportsOptimalConversionRange { get; }
		protected abstract RangeData<double> OptimalConversionRange { get; }
		protected abstract bool SupportsProtectionStatus { get; }
		protected abstract IProtectionStatus ProtectionStatus { get; }
		protected abstract bool IgnoreUnavailableStorageSystem { get; set; }

		/// <summary>
		/// Derives the binning modes from SupportedPixelBinningValues, so subclasses only list
		/// resolutions. For example, values (1,1), (2,2) and (4,1) give Symmetrical from the first
		/// two, plus NonSymmetrical and HorizontalOnly from (4,1). An empty input gives an empty
		/// array.
		/// </summary>
		protected virtual BinningMode[] SupportedBinningModes =>
			CacheProperty(() =>
			{
				var hasSquare = false;
				var hasNonsquare = false;
				var hasHorizontalOnly = false;
				var hasVerticalOnly = false;

				// The flags only ever switch on, so duplicate values and the order of the input
				// make no difference to the result.
				foreach (var v in SupportedPixelBinningValues)
				{
					if (v.X == v.Y) hasSquare = true;
					if (v.X != v.Y) hasNonsquare = true;
					// A value counts as horizontal-only when X is binned and Y is 1, as in (4,1).
					// Such a value also sets hasNonsquare, so HorizontalOnly and VerticalOnly
					// never appear without NonSymmetrical.
					if (v.X != 1 && v.Y == 1) hasHorizontalOnly = true;
					if (v.X == 1 && v.Y != 1) hasVerticalOnly = true;
				}

				// Modes are added in a fixed order (Symmetrical, NonSymmetrical, HorizontalOnly,
				// VerticalOnly), whatever order the binning values came in.
				var list = new List<BinningMode>();

				if (hasSquare) list.Add(BinningMode.Symmetrical);
				if (hasNonsquare) list.Add(BinningMode.NonSymmetrical);
				if (hasHorizontalOnly) list.Add(BinningMode.HorizontalOnly);
				if (hasVerticalOnly) list.Add(BinningMode.VerticalOnly);

				return list.ToArray();
			});


		protected abstract bool IsEnabled();
		protected abstract void Enable();
		protected abstract void Disable();
		protected abstract void Insert();
		protected abstract void Retract();
		protected abstract IDisposable<ICapCameraAcquisitionMode> CreateCameraAcquisitionMode(CapAcquisitionMode acquisitionMode);
		protected abstract IDisposable<ICameraTask> CreateCameraTask(ICapCameraAcquisitionMode cameraAcquisitionMode);
		protected abstract IDisposable<ICameraContext> CreateCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode);
		protected abstract IDisposable<ICameraExposureSettings> CreateCameraExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode);

		/// <summary>
		/// Kept private and exposed only through the explicit IIomCameraDetectorEvents accessors
		/// below, so subclasses raise it only through the Raise methods.
		/// </summary>
		private event Action<DetectorInsertionState> InsertionStateChanged;
		private event Action<CameraState> StateChanged;

		protected ILogMessage Log { get; }
		protected IPlatformAccess PlatformAccess { get; }
		protected IInstrument Instrument { get; }
		protected TIOMICameraDetector IOMCameraDetector { get; }

		/// <summary>
		/// Each dependency is checked before it is stored, so a null argument throws here rather
		/// than later inside a forwarded call.
		/// </summary>
		protected IomCameraDetectorBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMICameraDetector iomCameraDetector)
			: base(disposeStack)
		{
			// Fail-fast if null arguments.
			PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			Instrument = instrument.ThrowWhenNull(nameof(instrument));
			IOMCameraDetector = iomCameraDetector.ThrowWhenNull(nameof(iomCameraDetector));

			// GetType() returns the concrete subclass, so log entries name the actual detector
			// class rather than this base.
			Log = new LogMessage(Constants.LogOriginator, GetType());
		}

		/// <summary>
		/// Builds a uniform message from the feature text and the subclass's Name, for example
		/// "Shutter control is not supported for " followed by the detector name.
		/// </summary>
		protected string GetNotSupportedMessage(string feature)
		{
			return $"{feature} is not supported for {Name}";
		}

		protected void RaiseInsertionStateChanged(DetectorInsertionState value)
		{
			// The value is captured in the closure, and the null check runs when the dispatcher
			// executes the action. Handlers added or removed between the raise and the dispatch
			// therefore decide who is notified, and with no subscribers the posted action does
			// nothing.
			PlatformAccess.EventDispatcher.Post(() => InsertionStateChanged?.Invoke(value));
		}

		protected void RaiseStateChanged(CameraState value)
		{
			PlatformAccess.EventDispatcher.Post(() => StateChanged?.Invoke(value));
		}

		#region IIomCameraDetectorEvents
		/// <summary>
		/// The explicit accessors route subscriptions to the private event, so subscribing is
		/// possible only through the interface.
		/// </summary>
		event Action<DetectorInsertionState> IIomCameraDetectorEvents.InsertionStateChanged
		{
			add => InsertionStateChanged += value;
			remove => InsertionStateChanged -= value;
		}
		event Action<CameraState> IIomCameraDetectorEvents.StateChanged
		{
			add => StateChanged += value;
			remove => StateChanged -= value;
		}
		#endregion
		#region IIomCameraDetector
		/// <summary>
		/// Returns the same instance, so handlers attached through Events land on the private
		/// events raised above.
		/// </summary>
		IIomCameraDetectorEvents IIomCameraDetector.Events => this;

		// Pull
		object    IIomCameraDetector.IOMSource                      => IOMCameraDetector;
		/// <summary>
		/// Each pull member below forwards to the abstract property of the same name, with no
		/// checks or conversion in between.
		/// </summary>
		bool      IIomCameraDetector.SupportsCapabilities           => SupportsCapabilities;
		Detector  IIomCameraDetector.Id                             => Id;
		Guid      IIomCameraDetector.PhysicalDeviceId               => PhysicalDeviceId;
		string    IIomCameraDetector.Name                           => Name;
		string    IIomCameraDetector.CommercialName                 => CommercialName;
		CameraLocation IIomCameraDetector.Location                  => Location;
		bool      IIomCameraDetector.Insertable                     => Insertable;
		DetectorInsertionState IIomCameraDetector.InsertionState    => InsertionState;
		double    IIomCameraDetector.InsertionDelay                 => InsertionDelay;
		CameraState IIomCameraDetector.State                        => State;
		string    IIomCameraDetector.NotOperationalReason           => NotOperationalReason;
		IVector   IIomCameraDetector.PixelSize                      => PixelSize;
		bool      IIomCameraDetector.DoseSensitive                  => DoseSensitive;
		bool      IIomCameraDetector.SupportsShutterControl         => SupportsShutterControl;
		CorrectionMode[] IIomCameraDetector.SupportedCorrectionModes => SupportedCorrectionModes;
		CameraReadoutArea[] IIomCameraDetector.SupportedReadoutAreas => SupportedReadoutAreas;
		bool      IIomCameraDetector.SupportsPreExposure            => SupportsPreExposure;
		/// <summary>
		/// The setter passes straight through to the subclass's abstract setter, so the subclass
		/// decides whether a mode outside AvailableShutteringModes is accepted.
		/// </summary>
		ShutteringMode IIomCameraDetector.ShutteringMode            { get => ShutteringMode; set => ShutteringMode = value; }
		ShutteringMode[] IIomCameraDetector.AvailableShutteringModes => AvailableShutteringModes;
		IResolution[] IIomCameraDetector.SupportedPixelBinningValues => SupportedPixelBinningValues;
		BinningMode[] IIomCameraDetector.SupportedBinningModes      => SupportedBinningModes;
		Rectangle IIomCameraDetector.MaximumReadOutArea             => MaximumReadOutArea;
		CameraAcquisitionMode[] IIomCameraDetector.SupportedAcquisitionModes => SupportedAcquisitionModes;
		CapAcquisitionMode[] IIomCameraDetector.CapAcquisitionModes => CapAcquisitionModes;
		bool      IIomCameraDetector.SupportsElectronCounting       => SupportsElectronCounting;
		bool      IIomCameraDetector.SupportsOptimalConversionRange => SupportsOptimalConversionRange;
		RangeData<double> IIomCameraDetector.OptimalConversionRange => OptimalConversionRange;
		bool      IIomCameraDetector.SupportsProtectionStatus       => SupportsProtectionStatus;
		IProtectionStatus IIomCameraDetector.ProtectionStatus       => ProtectionStatus;
		bool      IIomCameraDetector.IgnoreUnavailableStorageSystem { get => IgnoreUnavailableStorageSystem; set => IgnoreUnavailableStorageSystem = value; }

		// capability
		Result IIomCameraDetector.Supports<T>() => ((object)IOMCameraDetector).Supports<T>().ToResult();

		// Push
		bool IIomCameraDetector.IsEnabled() => IsEnabled();
		/// <summary>
		/// Push operations forward unchanged to the subclass. Any ordering they need, such as
		/// Enable before Insert, is not enforced here.
		/// </summary>
		void IIomCameraDetector.Enable() => Enable();
		void IIomCameraDetector.Disable() => Disable();
		void IIomCameraDetector.Insert() => Insert();
		void IIomCameraDetector.Retract() => Retract();
		/// <summary>
		/// The ICapCameraAcquisitionMode held inside the value this returns is the argument the
		/// three factory methods below take, so callers create it first.
		/// </summary>
		IDisposable<ICapCameraAcquisitionMode> IIomCameraDetector.CreateCameraAcquisitionMode(CapAcquisitionMode acquisitionMode) => CreateCameraAcquisitionMode(acquisitionMode);
		IDisposable<ICameraTask> IIomCameraDetector.CreateCameraTask(ICapCameraAcquisitionMode cameraAcquisitionMode) => CreateCameraTask(cameraAcquisitionMode);
		IDisposable<ICameraContext> IIomCameraDetector.CreateCameraContext(ICapCameraAcquisitionMode cameraAcquisitionMode) => CreateCameraContext(cameraAcquisitionMode);
		IDisposable<ICameraExposureSettings> IIomCameraDetector.CreateCameraExposureSettings(ICapCameraAcquisitionMode cameraAcquisitionMode) => CreateCameraExposureSettings(cameraAcquisitionMode);
		#endregion
	}
}
