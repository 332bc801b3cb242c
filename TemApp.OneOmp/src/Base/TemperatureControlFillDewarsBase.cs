/*
 * Adapts a dewar fill operation on a generic temperature control object to IFillDewars and its
 * ILongTask members. Subclasses supply the availability, busy-filling and thread-running flags and
 * the Run, RunAsync and CancelWait operations. The explicit interface members call them through
 * COMUtils.Try with TemperatureControlException and a message override named after each member.
 * The constructor takes the same platform access, instrument and COM object as the temperature
 * control base.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
   /// <inheritdoc cref="IFillDewars" />
   public abstract class TemperatureControlFillDewarsBase<TIOMITemperatureControl> : DisposableObjectBase, IFillDewars
      where TIOMITemperatureControl : class
   {
      protected TemperatureControlFillDewarsBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMITemperatureControl iomTemperatureControl) :
         base(disposeStack)
      {
         PlatformAccess = platformAccess.ThrowWhenNull();
         Instrument = instrument.ThrowWhenNull();
         IOMTemperatureControl = iomTemperatureControl.ThrowWhenNull();
         // The log is created per instance from GetType(), so entries carry the concrete subclass
         // type.
         Log = new LogMessage(Constants.LogOriginator, GetType());
      }

      protected IPlatformAccess PlatformAccess { get; }
      protected IInstrument Instrument { get; }
      protected TIOMITemperatureControl IOMTemperatureControl { get; }
      protected ILogMessage Log { get; }

      /// <summary>
      /// ThreadIsRunning, Run, RunAsync and CancelWait back ILongTask, while IsAvailable and
      /// DewarsBusyFilling back IFillDewars. The explicit implementations below are split the same
      /// way.
      /// </summary>
      protected abstract bool ThreadIsRunning { get; }
      protected abstract bool IsAvailable { get; }
      protected abstract bool DewarsBusyFilling { get; }

      protected abstract void Run();
      protected abstract void RunAsync();
      protected abstract void CancelWait();

      bool IFillDewars.IsAvailable => COMUtils.Try(() => IsAvailable, typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IsAvailable)));
      bool ILongTask.ThreadIsRunning => COMUtils.Try(() => ThreadIsRunning, typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(ThreadIsRunning)));
      bool IFillDewars.DewarsBusyFilling => COMUtils.Try(() => DewarsBusyFilling, typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(DewarsBusyFilling)));

      /// <summary>
      /// Run, RunAsync and CancelWait take no arguments, so they are passed to COMUtils.Try as
      /// method groups, each with its own name for the message override.
      /// </summary>
      void ILongTask.Run() => COMUtils.Try(Run, typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(Run)));
      void ILongTask.RunAsync() => COMUtils.Try(RunAsync, typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(RunAsync)));
      void ILongTask.CancelWait() => COMUtils.Try(CancelWait, typeof(TemperatureControlException), x => ErrorCodes.OverrideCOMMessage(x, nameof(CancelWait)));
   }
}
