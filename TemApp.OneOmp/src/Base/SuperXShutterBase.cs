/*
 * Presents a generic shutter object as ISuperXShutter. Subclasses read the shutter state and
 * perform Open and Close. Each explicit interface member runs that call through COMUtils.Try with
 * EdxDetectorException and the member's name for the message override.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.IOM4;
using Interface = Rendario.Applications.Common.Omp.Interface.Interface;

namespace TemApp.OneOmp.Base
{
   /// <inheritdoc cref="ISuperXShutter" />
   public abstract class SuperXShutterBase<TIOMISuperXShutter> : CacheableModel, ISuperXShutter
      where TIOMISuperXShutter : class
   {
      /// <summary>
      /// The instrument and the shutter object are both required, and this constructor registers no
      /// release of the shutter object.
      /// </summary>
      protected SuperXShutterBase(IDisposeStack disposeStack, IInstrument instrument, TIOMISuperXShutter iomSuperXShutter) : base(disposeStack)
      {
         Instrument = instrument.ThrowWhenNull();
         IOMSuperXShutter = iomSuperXShutter.ThrowWhenNull();
      }

      protected abstract Interface.ShutterState State { get; }
      protected IInstrument Instrument { get; }
      protected TIOMISuperXShutter IOMSuperXShutter { get; }

      protected abstract void Open();
      protected abstract void Close();

      Interface.ShutterState ISuperXShutter.State => COMUtils.Try(() => State, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(State)));

      void ISuperXShutter.Open() => COMUtils.Try(Open, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Open)));

      void ISuperXShutter.Close() => COMUtils.Try(Close, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Close)));
   }
}
