/*
 * Adapts a generic temperature control object to ITemperatureControl. Subclasses implement
 * availability, the dewar filler, the refrigerant level, the nitrogen temperature check and dewar
 * presence as protected members, using the stored platform access, instrument and COM object. Each
 * explicit interface member forwards its arguments into that implementation inside COMUtils.Try
 * with TemperatureControlException and the member's name for the message override. As a result,
 * callers of the interface never reach the raw members directly.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
   /// <inheritdoc cref="ITemperatureControl" />
   public abstract class TemperatureControlBase<TIOMITemperatureControl> : DisposableObjectBase, ITemperatureControl
      where TIOMITemperatureControl : class
   {
      protected TemperatureControlBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMITemperatureControl iomTemperatureControl) :
         base(disposeStack)
      {
         PlatformAccess = platformAccess.ThrowWhenNull();
         Instrument = instrument.ThrowWhenNull();
         IOMTemperatureControl = iomTemperatureControl.ThrowWhenNull();
      }

      protected IPlatformAccess PlatformAccess { get; }
      protected IInstrument Instrument { get; }
      protected TIOMITemperatureControl IOMTemperatureControl { get; }

      protected abstract bool IsAvailable { get; }

      /// <summary>
      /// Only fetching the IFillDewars object is wrapped here. Calls made later on the returned
      /// object go through that object's own members.
      /// </summary>
      protected abstract IFillDewars FillDewars { get; }
      protected abstract double GetRefrigerantLevel(RefrigerantLevels levelIndicator);
      protected abstract bool IsSystemAtNitrogenTemperature();
      protected abstract bool IsDewarPresent(DewarId dewarId);

      bool ITemperatureControl.IsAvailable => COMUtils.Try(() => IsAvailable, typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsAvailable)));
      IFillDewars ITemperatureControl.FillDewars => COMUtils.Try(() => FillDewars, typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(FillDewars)));
      /// <summary>
      /// The lambda captures levelIndicator so the argument reaches the subclass call.
      /// IsSystemAtNitrogenTemperature below takes no argument, so it is passed as a method group
      /// instead.
      /// </summary>
      double ITemperatureControl.GetRefrigerantLevel(RefrigerantLevels levelIndicator) => COMUtils.Try(() => GetRefrigerantLevel(levelIndicator), typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(GetRefrigerantLevel)));
      bool ITemperatureControl.IsSystemAtNitrogenTemperature() => COMUtils.Try(IsSystemAtNitrogenTemperature, typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsSystemAtNitrogenTemperature)));
      bool ITemperatureControl.IsDewarPresent(DewarId dewarId) => COMUtils.Try(() => IsDewarPresent(dewarId), typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsDewarPresent)));
   }
}
