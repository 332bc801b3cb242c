/*
 * Adapts a generic transfer action, paired with its control action object and a slot identifier,
 * to ITransferAction and ITransferActionEvents. Subclasses implement the transfer state, Start,
 * Wait and Abort, and they fire the four events through the protected Raise methods. Unlike the
 * neighbouring bases, the interface members here forward directly without COMUtils.Try, so
 * exceptions from the subclass reach callers unchanged.
 */
using System;
using Rendario.Applications.Common.Logging;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Interfaces.SampleLoading;

namespace TemApp.OneOmp.Base
{
   /// <inheritdoc cref="ITransferAction" />
   public abstract class TransferActionBase<TIOMIControlActionBase, TIOMITransferAction> : CacheableModel, ITransferAction, ITransferActionEvents
      where TIOMIControlActionBase : class
      where TIOMITransferAction : class
   {
      protected TransferActionBase(IDisposeStack disposeStack, TIOMIControlActionBase iomControlActionBase, TIOMITransferAction iomTransferAction, string slotId) :
         base(disposeStack)
      {
         IOMControlActionBase = iomControlActionBase.ThrowWhenNull();
         IOMTransferAction = iomTransferAction.ThrowWhenNull();
         SlotId = slotId;
         Log = new LogMessage(Constants.LogOriginator, GetType());
      }

      protected ILogMessage Log { get; }
      protected TIOMIControlActionBase IOMControlActionBase { get; }
      protected TIOMITransferAction IOMTransferAction { get; }
      protected string SlotId { get; }
      protected abstract Result CanTransfer { get; }
      protected abstract bool IsTransferring { get; set; }
      protected abstract bool SupportsAbort { get; }
      protected abstract string TransferProgressDescription { get; }

      protected abstract Result Start(TimeSpan? timeout);
      protected abstract Result Wait(TimeSpan? timeout);
      protected abstract Result Abort();

      /// <summary>
      /// Events returns the instance itself, so subscribing through Events and subscribing through
      /// a cast to ITransferActionEvents reach the same private events.
      /// </summary>
      ITransferActionEvents ITransferAction.Events => this;
      Result ITransferAction.CanTransfer => CanTransfer;
      /// <summary>
      /// The interface exposes only the getter; the abstract setter is left for subclasses.
      /// </summary>
      bool ITransferAction.IsTransferring => IsTransferring;
      bool ITransferAction.SupportsAbort => SupportsAbort;
      string ITransferAction.TransferProgressDescription => TransferProgressDescription;

      Result ITransferAction.Start(TimeSpan? timeout) => Start(timeout);
      Result ITransferAction.Wait(TimeSpan? timeout) => Wait(timeout);
      Result ITransferAction.Abort() => Abort();

      /// <summary>
      /// Each explicit event accessor forwards add and remove to the private event of the same
      /// name. Keeping the backing delegates private means only this class, and subclasses through
      /// the Raise methods, can fire them.
      /// </summary>
      event Action<Result> ITransferActionEvents.CanTransferChanged
      {
         add => CanTransferChanged += value;
         remove => CanTransferChanged -= value;
      }

      event Action ITransferActionEvents.TransferStarted
      {
         add => TransferStarted += value;
         remove => TransferStarted -= value;
      }

      event Action<Result> ITransferActionEvents.TransferFinished
      {
         add => TransferFinished += value;
         remove => TransferFinished -= value;
      }

      event Action<string> ITransferActionEvents.TransferProgressDescriptionChanged
      {
         add => TransferProgressDescriptionChanged += value;
         remove => TransferProgressDescriptionChanged -= value;
      }

      /// <summary>
      /// Seeding each event with an empty handler keeps it non-null even after every subscriber has
      /// been removed, because outside code cannot remove the seed lambda. The Raise methods rely
      /// on this and invoke the events without a null check.
      /// </summary>
      private event Action<Result> CanTransferChanged = b => { }; // event handler function that take Result object as parameter and doing nothing.
      private event Action TransferStarted = () => { }; // event handler function that doing nothing.
      private event Action<Result> TransferFinished = b => { }; // event handler function that take Result object as parameter and doing nothing.
      private event Action<string> TransferProgressDescriptionChanged = b => { }; // event handler function that take a string object as parameter and doing nothing.

      /// <summary>
      /// Handlers run synchronously on the raising thread in subscription order. If one throws,
      /// later handlers are skipped and the exception reaches the subclass that raised the event.
      /// </summary>
      protected void RaiseCanTransferChanged(Result result) => CanTransferChanged(result);
      protected void RaiseTransferStarted() => TransferStarted();
      protected void RaiseTransferFinished(Result result) => TransferFinished(result);
      protected void RaiseTransferProgressChanged(string description) => TransferProgressDescriptionChanged(description);
   }
}
