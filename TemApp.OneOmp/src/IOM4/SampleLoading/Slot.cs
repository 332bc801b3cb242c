/*
 * Mirrors a COM sample-loader slot, wrapping its transfer action and its sample. The constructor
 * creates both from the slot's Id, subscribes to the action's can-transfer, start and finish
 * events and to the COM slot's state-change event, and then replays any transfer already running
 * along with the current state. Each transfer start creates a fresh completion source, and the
 * matching finish completes it, which is what TransferTask exposes. The sample is attached only
 * while the slot is Available.
 */
using System;
using System.Threading.Tasks;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using IomSampleLoaderRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.SampleLoading;
using TemApp.OneOmp.IOM4.Extensions;
using ISample = Rendario.Applications.Common.Omp.Interface.SampleLoading.ISample;
using ISlot = IomSampleLoaderRCW.ISlot;
using ISampleLoaderTransferAction = IomSampleLoaderRCW.ITransferAction;
using ITransferAction = TemApp.OneOmp.Interfaces.SampleLoading.ITransferAction;
using ITransferActionEvents = TemApp.OneOmp.Interfaces.SampleLoading.ITransferActionEvents;
using Result = TemApp.Core.Utilities.Tasks.Result;
using SampleLoaderSlotState = Rendario.Applications.Common.Omp.Interface.SampleLoading.SampleLoaderSlotState;

namespace TemApp.OneOmp.IOM4.SampleLoading;

public abstract class Slot<TIOMISlot> : SlotBase<TIOMISlot> where TIOMISlot : class, ISlot
{
	/// <summary>
	/// Null until the first transfer starts; it is replaced on each start.
	/// </summary>
	private TaskCompletionSource<Result> TransferTaskCompletionSource { get; set; }
	
	private Sample ConcreteSample { get; }

	protected ITransferAction TransferAction { get; }

	protected sealed override string Id => CacheProperty(() => IOMSlot.SlotID);

	protected override string Name => CacheProperty(() => IOMSlot.Name);
	
	protected override SampleLoaderSlotState State { get; set; }
	
	protected override ISample Sample => ConcreteSample;

	protected override Result CanTransfer => TransferAction.CanTransfer;

	protected override bool IsTransferring => TransferAction.IsTransferring;

	/// <summary>
	/// Before any transfer has started, awaiting this completes immediately with the shared
	/// completed result.
	/// </summary>
	protected override Task<Result> TransferTask => TransferTaskCompletionSource?.Task ?? Constants.CompletedResultTask;

	protected override Result StartTransfer(TimeSpan? timeout = null)
	{
		return TransferAction.Start(timeout);
	}

	protected Slot(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMISlot iomSlot, IControlActionBase iomControlActionBase, ISampleLoaderTransferAction iomTransferAction)
		: base(disposeStack, platformAccess, iomSlot)
	{
		// Id is sealed and reads IOMSlot, which the base constructor has already set, so it is
		// valid here.
		TransferAction = new TransferAction(DisposeStack, iomControlActionBase, iomTransferAction, Id);
		ConcreteSample = new Sample(DisposeStack, PlatformAccess, Id);
		
		ISlotEvents_Event iomSlotEvents = IOMSlot.As<ISlotEvents_Event>().ThrowWhenNull("IOMISlotEvents");
		 
		SubscribeToEvents(TransferAction.Events, iomSlotEvents);
		
		// Runs after subscribing, so the initial sync and later events go through the same
		// handlers.
		SyncCurrentState();
	}

	private void SyncCurrentState()
	{
		if (TransferAction.IsTransferring)
		{
			OnTransferStarted();
		}

		OnStateChanged(IOMSlot.State);
	}

	private void SubscribeToEvents(ITransferActionEvents transferActionEvents, ISlotEvents_Event iomSlotEvents)
	{
		transferActionEvents.Associate(DisposeStack,
			x =>
			{
				x.CanTransferChanged += OnCanTransferChanged;
				x.TransferStarted += OnTransferStarted;
				x.TransferFinished += OnTransferFinished;
			},
			x =>
			{
				x.CanTransferChanged -= OnCanTransferChanged;
				x.TransferStarted -= OnTransferStarted;
				x.TransferFinished -= OnTransferFinished;
			}
		);
		
		if (iomSlotEvents != null)
		{
			// The returned unsubscription is pushed onto DisposeStack, so it runs when that stack
			// is disposed.
			DisposeStack.Push(iomSlotEvents.Associate(
				x => x.State_OnChanged += new Action_ISlotEvents_State_OnChanged(OnStateChanged),
				x => x.State_OnChanged -= new Action_ISlotEvents_State_OnChanged(OnStateChanged)
			));
		}
	}

	private void OnCanTransferChanged(Result result)
	{
		RaiseCanTransferChanged(result);
	}

	private void OnTransferStarted()
	{
		// A new source per transfer means TransferTask awaits the current transfer, not a finished
		// earlier one.
		TransferTaskCompletionSource = new TaskCompletionSource<Result>();
		RaiseTransferStarted();
	}

	private void OnTransferFinished(Result result)
	{
		TransferTaskCompletionSource.SetResult(result);
		RaiseTransferFinished(result);
	}

	private void OnStateChanged(enSampleLoaderSlotState iomState)
	{
		SampleLoaderSlotState state = iomState.ToOmpSampleLoaderSlotState();
		SampleLoaderSlotState previousState = State;
		
		Log.Developer2.Information($"{nameof(OnStateChanged)}: {nameof(Id)}({Id}), {nameof(State)}({state}).");
		
		// State is still its default on the first call, so a slot that is Available at
		// construction gets its sample attached here.
		if (previousState != SampleLoaderSlotState.Available &&
		    state == SampleLoaderSlotState.Available)
		{
			ConcreteSample.SetIOMSample(IOMSlot.Sample.As<IomSampleLoaderRCW.ISample>().ThrowWhenNull("IOMISample"));
		}
		else if (previousState == SampleLoaderSlotState.Available &&
			    state != SampleLoaderSlotState.Available)
		{
			// Leaving Available detaches the sample. Changes between two non-Available states, or
			// from Available to Available, leave it as it is.
			ConcreteSample.SetIOMSample(null);
		}
		
		// State is updated only after the sample, so state-change listeners see a matching sample.
		State = state;
		
		RaiseStateChanged(state);
	}
}
