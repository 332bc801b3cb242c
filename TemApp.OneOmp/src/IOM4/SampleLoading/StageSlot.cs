/*
 * Stage-side slot whose transfer action is the COM unload action. It also tracks the cassette slot
 * the staged sample came from. That origin ID is empty unless the slot is Available and idle, and
 * reading or refreshing it from outside goes through COMUtils.Try.
 */
using System;
using IomSampleLoaderRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.SampleLoading;
using IStageSlot = IomSampleLoaderRCW.IStageSlot;
using ISlot = IomSampleLoaderRCW.ISlot;
using ISampleLoaderTransferAction = IomSampleLoaderRCW.ITransferAction;
using IRefreshStageSlot = TemApp.OneOmp.Interfaces.SampleLoading.IRefreshStageSlot;
using SampleLoaderSlotState = Rendario.Applications.Common.Omp.Interface.SampleLoading.SampleLoaderSlotState;
using OmpSampleLoading = Rendario.Applications.Common.Omp.Interface.SampleLoading;

namespace TemApp.OneOmp.IOM4.SampleLoading;

public sealed class StageSlot : Slot<IStageSlot>, OmpSampleLoading.IStageSlot, IRefreshStageSlot
{
	/// <summary>
	/// Null only during construction; the constructor's refresh always sets a string.
	/// </summary>
	private string SampleOriginCassetteSlotId { get; set; } = null;
	
	private static IControlActionBase GetIOMControlActionBase(IStageSlot iomCassetteSlot)
	{
		ISampleLoaderTransferAction iomTransferAction = GetIOMTransferAction(iomCassetteSlot);
		return iomTransferAction.ControlActionBase.As<IControlActionBase>();
	}

	private static ISampleLoaderTransferAction GetIOMTransferAction(IStageSlot iomCassetteSlot)
	{
		// A stage-slot transfer is the unload back to a cassette, so the unload action drives
		// TransferAction.
		return iomCassetteSlot.UnloadAction.As<ISampleLoaderTransferAction>();
	}
	
	public StageSlot(IDisposeStack disposeStack, IPlatformAccess platformAccess, IStageSlot iomSlot)
		: base(disposeStack, platformAccess, iomSlot, GetIOMControlActionBase(iomSlot), GetIOMTransferAction(iomSlot))
	{
		// The base constructor has already synced State from the COM slot, so this first refresh
		// sees the real current state.
		RefreshSampleOriginCassetteSlotId();
	}

	private void RefreshSampleOriginCassetteSlotId()
	{
		// An empty slot, or a sample in motion, has no meaningful origin, so the ID is blanked.
		if (State != SampleLoaderSlotState.Available || 
		    TransferAction.IsTransferring)
		{
			SampleOriginCassetteSlotId = string.Empty;
			return;
		}
		
		ISlot iomSlot;
		
		// A failure reading the origin slot is logged and treated as no origin, rather than
		// aborting the refresh.
		try
		{
			iomSlot = IOMSlot.SampleOriginSlot.As<ISlot>();
		}
		catch (Exception e)
		{
			iomSlot = null;
			Log.Developer1.Warning(nameof(RefreshSampleOriginCassetteSlotId), e.ToString());
		}
		
		// A null origin slot, or one that fails the cast, also yields an empty string.
		SampleOriginCassetteSlotId = iomSlot?.SlotID ?? string.Empty;
		
		Log.Developer2.Information("SampleOriginSlot: " + SampleOriginCassetteSlotId);
	}

	string OmpSampleLoading.IStageSlot.SampleOriginCassetteSlotId =>
		COMUtils.Try(() => SampleOriginCassetteSlotId, typeof(OmpSampleLoading.SampleLoaderException));

	void IRefreshStageSlot.RefreshSampleOriginCassetteSlotId()
	{
		COMUtils.Try(RefreshSampleOriginCassetteSlotId, typeof(OmpSampleLoading.SampleLoaderException));
	}
}
