/*
 * Adapts a COM sample loader to the application's sample-loading model. The constructor wraps
 * every loader cassette and the stage slot, registers transfer handlers on each slot through
 * Associate with DisposeStack, and then reads the loader's current readiness and any transfer
 * already running. Cassette-slot transfers are treated as loading and stage-slot transfers as
 * unloading. Each start sets State and raises start events at once. Each finish refreshes the
 * stage slot's origin-slot ID, raises the completion, and then re-reads readiness. While a
 * transfer runs, readiness changes are ignored, so the Loading or Unloading state stays in place
 * until the finish handler replaces it.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using IomSampleLoaderRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Generic.SampleLoading;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.SampleLoading;
using TemApp.OneOmp.IOM4.Extensions;
using ICassette = Rendario.Applications.Common.Omp.Interface.SampleLoading.ICassette;
using ICassetteSlot = Rendario.Applications.Common.Omp.Interface.SampleLoading.ICassetteSlot;
using ISampleLoader = IomSampleLoaderRCW.ISampleLoader;
using ISlot = Rendario.Applications.Common.Omp.Interface.SampleLoading.ISlot;
using IStageSlot = Rendario.Applications.Common.Omp.Interface.SampleLoading.IStageSlot;
using IRefreshStageSlot = TemApp.OneOmp.Interfaces.SampleLoading.IRefreshStageSlot;
using Result = TemApp.Core.Utilities.Tasks.Result;
using SampleLoaderState = Rendario.Applications.Common.Omp.Interface.SampleLoading.SampleLoaderState;

namespace TemApp.OneOmp.IOM4.SampleLoading;

public sealed class SampleLoader : SampleLoaderBase<ISampleLoader>
{
	private IInitialization IOMInitialization => IOMSampleLoader.Initialization.As<IInitialization>();
	
	private ILoading IOMLoading => IOMSampleLoader.Loading.As<ILoading>();
	
	private IomSampleLoaderRCW.IStageSlot IOMStageSlot => IOMSampleLoader.StageSlot.As<IomSampleLoaderRCW.IStageSlot>();

	private StageSlot StageSlotInstance => CacheProperty(() => new StageSlot(DisposeStack, PlatformAccess, IOMStageSlot));

	private IRefreshStageSlot OverrideRefreshStageSlot { get; }

	/// <summary>
	/// An injected refresher takes precedence over the stage slot, so the refresh calls made in the
	/// transfer-finished handlers can be redirected.
	/// </summary>
	private IRefreshStageSlot RefreshStageSlot => OverrideRefreshStageSlot ?? StageSlotInstance;

	/// <summary>
	/// True while either the stage slot or the tracked cassette slot reports a transfer. The
	/// placeholder cassette slot stands in when nothing is loading.
	/// </summary>
	private bool IsSampleBeingTransferred => StageSlot.IsTransferring || CassetteSlotBeingLoaded.IsTransferring;

	protected override bool Available => true;

	protected override bool IsFullyAutomatedLoader => CacheProperty(() => IOMLoading.IsTransferFullyAutomated);

	protected override bool SupportsInitialization => CacheProperty(()  => IOMInitialization != null);

	protected override SampleLoaderState State { get; set; }

	protected override string[] NotReadyReasons { get; set; } = [];
	
	protected override ICassette[] Cassettes => CacheProperty(GetCassettes);

	/// <summary>
	/// Starts as the placeholder slot rather than null, so IsSampleBeingTransferred and the finish
	/// handler can dereference it before any load has begun.
	/// </summary>
	protected override ICassetteSlot CassetteSlotBeingLoaded { get; set; } = UnAvailableCassetteSlot.Instance;

	protected override IStageSlot StageSlot => StageSlotInstance;
	
	public SampleLoader(IDisposeStack disposeStack, IPlatformAccess platformAccess, ISampleLoader iomSampleLoader, IRefreshStageSlot overrideRefreshStageSlot = null)
		: base(disposeStack, platformAccess, iomSampleLoader)
	{
		// Fails construction at once if the COM loader does not expose its event interface.
		ISampleLoaderEvents_Event iomSampleLoaderEvents = IOMSampleLoader.As<ISampleLoaderEvents_Event>().ThrowWhenNull("IOMISampleLoaderEvents");
		OverrideRefreshStageSlot = overrideRefreshStageSlot;
		
		// Subscriptions come before SyncCurrentState, so a transfer that starts or ends during the
		// sync still reaches a handler.
		SubscribeToIOMSampleLoaderEvents(iomSampleLoaderEvents);
		SubscribeToCassetteSlots();
		SubscribeToStageSlot();
		SyncCurrentState();
	}

	private void SyncCurrentState()
	{
		// Readiness is applied first. If a transfer is already running, this returns early and the
		// transfer-started handlers below set Loading or Unloading instead.
		OnReadyStateChanged(IOMSampleLoader.IsReadyForTransfer());
		
		// Only the first transferring cassette slot found is adopted as the one being loaded.
		ICassetteSlot transferCassetteSlot = Cassettes
			.SelectMany(x => x.Slots)
			.FirstOrDefault(x => x.IsTransferring);
		
		if (transferCassetteSlot != null)
		{
			OnCassetteSlotTransferStarted(transferCassetteSlot);
		}

		if (StageSlot.IsTransferring)
		{
			OnStageSlotTransferStarted(StageSlot);
		}

	}

	private ICassette[] GetCassettes()
	{
		// A null or empty COM collection gives an empty array, so the subscription loop and
		// SyncCurrentState simply iterate nothing.
		if (IOMSampleLoader.Cassettes == null || IOMSampleLoader.Cassettes.Count == 0)
		{
			return [];
		}

		List<ICassette> cassettes = new List<ICassette>();
		foreach (IomSampleLoaderRCW.ICassette iomCassette in IOMSampleLoader.Cassettes)
		{
			cassettes.Add(new Cassette(DisposeStack, PlatformAccess, iomCassette));
		}

		return cassettes.ToArray();
	}

	private void SubscribeToIOMSampleLoaderEvents(ISampleLoaderEvents_Event iomSampleLoaderEvents)
	{
		iomSampleLoaderEvents.Associate(DisposeStack, x =>
		{
			
		}, x =>
		{
			
		});
	}
	
	private void SubscribeToCassetteSlots()
	{
		foreach (ICassette cassette in Cassettes)
		{
			foreach (ICassetteSlot slot in cassette.Slots)
			{
				// Every slot of every cassette gets the same start and finish handlers, so any of
				// them can become CassetteSlotBeingLoaded.
				slot.Associate(DisposeStack,
					x =>
					{
						x.TransferStarted += OnCassetteSlotTransferStarted;
						x.TransferFinished += OnCassetteSlotTransferFinished;
					},
					x =>
					{
						x.TransferStarted -= OnCassetteSlotTransferStarted;
						x.TransferFinished -= OnCassetteSlotTransferFinished;
					}
				);
			}
		}
	}
	
	private void SubscribeToStageSlot()
	{
		StageSlot.Associate(DisposeStack,
			_ =>
			{
				StageSlot.TransferStarted += OnStageSlotTransferStarted;
				StageSlot.TransferFinished += OnStageSlotTransferFinished;
			},
			_ =>
			{
				StageSlot.TransferStarted -= OnStageSlotTransferStarted;
				StageSlot.TransferFinished -= OnStageSlotTransferFinished;
			}
		);
	}

	private void OnReadyStateChanged(ReadinessInfo iomReadinessInfo)
	{
		// Dropping readiness updates mid-transfer keeps Loading or Unloading visible. Both finish
		// handlers call this method again once the transfer is over.
		if (IsSampleBeingTransferred)
		{
			// State will get updated when the transfer methods get complete.
			return;
		}
		
		(SampleLoaderState state, string[] notReadyReasons) = iomReadinessInfo.ToStateWithNotReadyReasons();
		
		// Identical state and reasons raise nothing. For example, two consecutive Ready reports
		// with empty reasons log and raise only once.
		if (this.State == state &&
		    this.NotReadyReasons.ContentIsSameAs(notReadyReasons))
		{
			return;
		}

		if (state == SampleLoaderState.Ready)
		{
			Log.Developer1.Information($"{nameof(OnReadyStateChanged)}: {nameof(State)}({state})");
		}
		else
		{
			Log.Developer1.Warning($"{nameof(OnReadyStateChanged)}: {nameof(State)}({state}), {nameof(NotReadyReasons)}({notReadyReasons.ToDelimitedString(", ")}).");
		}
		
		State = state;
		NotReadyReasons = notReadyReasons;
		
		RaiseStateChanged(state, notReadyReasons);
	}

	private void OnCassetteSlotTransferStarted(ISlot slot)
	{
		Log.Developer1.Information($">> Transfer Cassette Slot {slot.Id} to Stage Slot");
		
		// The cast assumes every sender of this event is a cassette slot, which holds because only
		// cassette slots subscribe to this handler.
		CassetteSlotBeingLoaded = (ICassetteSlot)slot;
		State = SampleLoaderState.Loading;
		
		RaiseTransferStarted(CassetteSlotBeingLoaded);
		// The not-ready reasons are passed as null and NotReadyReasons is left unchanged. The next
		// OnReadyStateChanged after the transfer replaces both.
		RaiseStateChanged(SampleLoaderState.Loading, null);
	}

	private void OnCassetteSlotTransferFinished(SampleLoaderEventArgs<ISlot, Result> args)
	{
		Log.Developer1.Information($"<< Transfer Cassette Slot {args.Publisher.Id} to Stage Slot");
		
		// The slot is captured before being reset to the placeholder, so the completion event
		// still names the slot that was loaded. The reset also clears IsSampleBeingTransferred for
		// the readiness check below.
		ICassetteSlot cassetteSlotBeingLoaded = CassetteSlotBeingLoaded;
		CassetteSlotBeingLoaded = UnAvailableCassetteSlot.Instance;
		// The origin ID is refreshed before the completion is raised, so completion handlers can
		// already read the cassette slot the stage sample came from.
		RefreshStageSlot.RefreshSampleOriginCassetteSlotId();
		RaiseTransferCompleted(cassetteSlotBeingLoaded, args.State);
		
		OnReadyStateChanged(IOMSampleLoader.IsReadyForTransfer());
	}

	private void OnStageSlotTransferStarted(ISlot slot)
	{
		// The origin ID is logged before any refresh, so it names the cassette slot the sample is
		// returning to.
		Log.Developer1.Information($">> Transfer Stage Slot {slot.Id} to Cassette Slot {StageSlot.SampleOriginCassetteSlotId}");
		
		State = SampleLoaderState.Unloading;
		
		RaiseTransferStarted(StageSlot);
		RaiseStateChanged(SampleLoaderState.Unloading, null);
	}

	private void OnStageSlotTransferFinished(SampleLoaderEventArgs<ISlot, Result> args)
	{
		Log.Developer1.Information($"<< Transfer Stage Slot {args.Publisher.Id} to Cassette Slot {StageSlot.SampleOriginCassetteSlotId}");
		
		// After unloading, the refresh normally leaves the origin empty, because the stage slot is
		// no longer Available.
		RefreshStageSlot.RefreshSampleOriginCassetteSlotId();
		RaiseTransferCompleted(StageSlot, args.State);
		
		OnReadyStateChanged(IOMSampleLoader.IsReadyForTransfer());
	}
}
