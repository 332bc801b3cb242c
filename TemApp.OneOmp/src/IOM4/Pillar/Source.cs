/*
 * Wraps an IOM gun source for the pillar layer. Properties forward high voltage, conditioning,
 * flashover and emission-current values to the source itself or to the alignment and thermionic
 * views obtained by casting it. The constructor subscribes to one event chosen by source type and
 * pushes the subscription, with its matching unsubscription, onto the dispose stack. The
 * field-emission and monochromator helpers are obtained through CacheProperty from factory
 * methods. These pick a CFEG-capable or standard field-emission wrapper, and a real or unavailable
 * monochromator.
 */
using System;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Log = Rendario.Applications.Common.Logging.Log;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Generic.Pillar;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using GunConversions = TemApp.OneOmp.IOM4.Extensions.GunConversions;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class Source : SourceBase<IomGunRCW.ISource>
    {
		#region Constants
		private const string EmissionControlNotImplemented = "Emission control not yet implemented in IOM";
		#endregion Constants

		#region Properties

		protected IomGunRCW.ISourceAlignments IOMSourceAlignments => IOMSource.As<IomGunRCW.ISourceAlignments>();

		/// <summary>
		/// This view is treated as possibly null by the members below; that is how they tell a
		/// non-thermionic source apart.
		/// </summary>
		protected IomGunRCW.IThermionicSource IOMThermionicSource => IOMSource.As<IomGunRCW.IThermionicSource>();

		protected IomGunRCW.ISource2_1 IOMSource2_1 => IOMSource.As<IomGunRCW.ISource2_1>().ThrowWhenNull(nameof(IOMSource2_1));

		protected override double HighVoltage { get => IOMSource.HighVoltage; set => IOMSource.SetHighVoltageAsync(value); }
		protected override HighVoltageState HVState => GunConversions.ToOmpHighVoltageState(IOMSource.HighVoltageState);
		/// <summary>
		/// Any state other than enHighVoltageOff, including an intermediate one, counts as enabled.
		/// </summary>
		protected override bool IsHTEnabled => IOMSourceAlignments.HighVoltageState != IomGunRCW.enHighVoltageState.enHighVoltageOff;
		protected override double LastMeasuredEmissionCurrent => IOMSourceAlignments.LastMeasuredEmissionCurrent;
		protected override double LastMeasuredHighVoltage => IOMSource.LastMeasuredHighVoltage;
		protected override ConditioningState Conditioning
		{
			// Only two states are mapped. The getter returns On or Default, and the setter throws
			// ArgumentOutOfRangeException for any other value.
			get => IOMSourceAlignments.ConditioningIsOn ? ConditioningState.On : ConditioningState.Default;
			set
			{
				switch (value)
				{
					case ConditioningState.Default:
						IOMSourceAlignments.SetConditioning(false);
						break;
					case ConditioningState.On:
						IOMSourceAlignments.SetConditioning(true);
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(Conditioning), value, null);
				}
			}
		}

		protected override IFieldEmissionSource FieldEmissionSource { get => CacheProperty(GetSupportedFieldEmissionSource); }
		
		protected override SourceType Type { get => CacheProperty(() => GunConversions.ToOmpSourceType(IOMSource.Type)); }

		protected override bool Emission
		{
			get => throw new NotImplementedException(EmissionControlNotImplemented);
			set
			{
				if (value)
				{
					throw new NotImplementedException(EmissionControlNotImplemented);
				}
				else
				{
					if (IOMThermionicSource == null)
					{
						throw new NotImplementedException("Emission control not yet applicable for FEG");
					}
					IOMThermionicSource.StartGoingToFilamentStandby();
				}
			}
		}

		/// <summary>
		/// A source with no thermionic view reports false instead of throwing.
		/// </summary>
		protected override bool IsRecoveringFromFlashOver => IOMThermionicSource?.IsRecoveringFromFlashover ?? false;

		protected override IMonochromator Monochromator { get => CacheProperty(GetSupportedMonochromator); }
		#endregion Properties

		#region Constructors
		public Source(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomGunRCW.ISource iomSource)
			: base(disposeStack, platformAccess, instrument, iomSource)
		{
			// Subscribing inside the constructor means an unsupported source type throws
			// SourceException before the object is complete.
			SubscribeToEvents(iomSource);
		}
		#endregion Constructors

		#region Private Methods
		protected override void HighVoltageOn()
		{
			IOMSource.SetHighVoltageOn();
		}

		protected override double MeasureHighVoltage()
		{
			return IOMSource.MeasureHighVoltage();
		}

		protected override RangeData<double> GetHighVoltageRange()
        {
            // The range arrives through two out parameters and is packed into a single RangeData.
            IOMSource.GetHighVoltageRange(out var minimum, out var maximum);
            return new RangeData<double>(minimum, maximum);
        }

		protected override double[] GetHighVoltageFixedValues()
		{
			return CacheProperty(() => IOMSource.HighVoltageFixedValues);
		}
		protected override double[] GetHighVoltageFixedFreeSteps()
		{
			return CacheProperty(() => IOMSource.HighVoltageFixedFreeSteps);
		}

		protected override void HighVoltageOff()
		{
			IOMSource.SetHighVoltageOff();
		}

		protected virtual IFieldEmissionSource GetSupportedFieldEmissionSource()
		{
			try
			{
				// Only a field-emission gun is probed for a CFEG tip. Other source types skip this
				// block and end in the standard wrapper at the bottom.
				if (IOMSource.Type == IomGunRCW.enSourceType.enFieldEmissionGun)
				{
					var gunInfoResult = IOMSource.ToSource2_1GunInfo();
					// Fallback for IOM4 baseline as ISource2_1 may not have been implemented
					if (gunInfoResult.Succeeded && gunInfoResult.Value.TipType == IomGunRCW.enFieldEmissionGunTipType.enCFEG)
					{
						Log.Developer1.Information("Using " + typeof(FieldEmissionSource2_1).FullName + " for CFEG support.");
						// Any exception raised while probing, including one from obtaining
						// IOMSource2_1 or from this constructor, is caught below. It is logged as
						// a warning and the method falls through to the standard wrapper.
						return new FieldEmissionSource2_1(DisposeStack, PlatformAccess, Instrument, IOMSource2_1);
					}
				}
			}
			catch (Exception e)
			{
				Log.Developer1.Warning($"Error while trying to retrieve TipType.{Environment.NewLine}{e}");
			}

			Log.Developer1.Information("Using " + typeof(FieldEmissionSource).FullName + " for none-CFEG support.");
			return new FieldEmissionSource(DisposeStack, PlatformAccess, Instrument, IOMSource);
		}

		protected virtual IMonochromator GetSupportedMonochromator()
		{
			// The instrument configuration decides availability before the source's monochromator
			// is touched; the shared UnAvailableMonochromator instance is returned instead.
			if (!Instrument.Configuration.MonochromatorAvailable)
			{
				Log.Developer1.Information("Monochromator not configured, returning UnAvailableMonochromator.");
				return UnAvailableMonochromator.Instance;
			}

			Log.Developer1.Information("Using " + typeof(Monochromator2).FullName + " for Monochromator support.");
			return new Monochromator2(DisposeStack, PlatformAccess, Instrument, IOMSource.Monochromator.As<IomMonochromatorRCW.IMonochromator2>());
		}

		private void SubscribeToEvents(IomGunRCW.ISource iomSource)
		{
			// Each supported type subscribes to one event: a thermionic gun to flashover recovery,
			// a field-emission gun to high-voltage changes.
			switch (iomSource.Type)
			{
				case IomGunRCW.enSourceType.enThermionicGun:
					var thermionicEvents = IOMSource.As<IomGunRCW.IThermionicSourceEvents_Event>().ThrowWhenNull("IOMIThermionicSourceEvents");

					// The add lambda runs now and the remove lambda is kept with the pushed entry,
					// so the subscription's lifetime follows the dispose stack.
					DisposeStack.Push(thermionicEvents.Associate(
						                  e => e.RecoveringFromFlashoverChanged += OnRecoveringFromFlashOverChanged,
						                  e => e.RecoveringFromFlashoverChanged -= OnRecoveringFromFlashOverChanged));
					break;
				case IomGunRCW.enSourceType.enFieldEmissionGun:
					var efgEvents = IOMSource.As<IomGunRCW.IFieldEmissionSourceEvents_Event>().ThrowWhenNull("IOMIFieldEmissionSourceEvents");

					DisposeStack.Push(efgEvents.Associate(
						                  e => e.HighVoltageChanged += OnHighVoltageChanged,
						                  e => e.HighVoltageChanged -= OnHighVoltageChanged));
					break;
				default:
					throw new SourceException($"Unsupported source type '{iomSource.Type}'.");
			}
		}

		/// <summary>
		/// The new value carried by the event is ignored; only the notification is passed on
		/// through RaiseHighVoltageChanged.
		/// </summary>
		private void OnHighVoltageChanged(double val)
		{
			RaiseHighVoltageChanged();
		}

		private void OnHighVoltageStateChanged(IomGunRCW.enHighVoltageState val)
		{
			RaiseHighVoltageStateChanged();
		}
		private void OnRecoveringFromFlashOverChanged(bool val)
		{
			RaiseRecoveringFromFlashOverChanged();
		}
		#endregion Private Methods
	}
}
