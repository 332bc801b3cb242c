/*
 * Adapts a COM sample-loader transfer action for one slot into start, wait and abort operations
 * that return Result values instead of throwing. The constructor caches the phase names,
 * subscribes to the COM events and then syncs the current state. IsTransferring is the shared
 * state between calls and events: the first phase event with a real index sets it and raises
 * TransferStarted, and the completion event clears it and raises TransferFinished. Start polls
 * that flag to confirm the transfer began, and Wait and Abort do nothing when it is false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.SampleLoading
{
    public sealed class TransferAction : TransferActionBase<IomSampleLoaderRCW.IControlActionBase, IomSampleLoaderRCW.ITransferAction>
    {   
        protected override Result CanTransfer => GetCanTransfer();
        protected override bool IsTransferring { get; set; }
        /// <summary>
        /// A COM failure is logged and reported as no abort support.
        /// </summary>
        protected override bool SupportsAbort => CacheProperty(() => {
            try
            {
                return IOMControlActionBase.SupportsAbort;
            }
            catch (Exception e)
            {
                Log.Developer1.Error($"IOMControlActionBase.SupportsAbort failed for Slot({SlotId}):{Environment.NewLine}{e}");
                return false;
            }
        }, "SupportsAbort");
        protected override string TransferProgressDescription
        {
            get
            {
                try
                {
                    // Errors are logged as warnings and yield an empty description, so callers
                    // never see an exception from this getter.
                    return IOMControlActionBase.GetCurrentProgressDescription();
                }
                catch (Exception e)
                {
                    Log.Developer1.Warning($"IOMControlActionBase.GetCurrentProgressDescription() failed for Slot({SlotId}):{Environment.NewLine}{e}");
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Phase names in the COM list's order, so a phase index from an event maps straight to a
        /// name.
        /// </summary>
        private List<String> PhaseList { get; } = new List<String>();

        public TransferAction(IDisposeStack disposeStack,
            IomSampleLoaderRCW.IControlActionBase iomControlActionBase,
            IomSampleLoaderRCW.ITransferAction iomTransferAction,
            string slotId) : base(disposeStack, iomControlActionBase, iomTransferAction, slotId)
        {
            // The phases are loaded before the events are hooked, so the first phase event can
            // already be logged with its name.
            FillPhaseList();
            var iomControlActionBaseEvents = iomControlActionBase.As<IomSampleLoaderRCW.IControlActionBaseEvents_Event>().ThrowWhenNull("IOMIControlActionBaseEvents");
            var iomTransferActionEvents = iomTransferAction.As<IomSampleLoaderRCW.ITransferActionEvents_Event>().ThrowWhenNull("IOMITransferActionEvents");
            SubscribeToEvents(iomControlActionBaseEvents, iomTransferActionEvents);
            // The state is read after subscribing, so a change that happens between the two steps
            // is caught either by an event or by this read.
            SyncCurrentState();
        }

        protected override Result Start(TimeSpan? timeout)
        {
            try
            {
                if (IsTransferring)
                {
                    return Result.Failed("Already started");
                }

                if (!CanTransfer.Succeeded)
                {
                    // CanTransfer queries the COM availability again here, so the message can
                    // reflect a newer state than the check above.
                    return Result.Failed($"Can not start: {CanTransfer.Message}");
                }
                IOMTransferAction.Start();
                // Start only requests the transfer. Success means that OnActionPhaseChanged set
                // IsTransferring within the timeout, polled every SampleLoadingPollInterval. The
                // timeout falls back to StartTransferTimeout.
                return Retry.RetryUntil(this, x => IsTransferring, timeout ?? Constants.StartTransferTimeout, Constants.SampleLoadingPollInterval) ? Result.Ok() : Result.Failed($"Transfer for Slot{SlotId} did not start");
            }
            catch (Exception e)
            {
                Log.Developer1.Error($"Can not Start Transfer for Slot({SlotId}):{Environment.NewLine}{e}");
                return Result.Failed(e.Message);
            }
        }

        protected override Result Wait(TimeSpan? timeout)
        {
            try
            {
                if (IsTransferring)
                {
                    // The timeout is cut to whole seconds, so 90.7 s becomes 90. With no timeout,
                    // -1 is passed.
                    var result = IOMControlActionBase.Wait(timeout.HasValue ? (int)timeout.Value.TotalSeconds : -1);
                    // Any result other than success becomes a failure that carries the COM failure
                    // description.
                    return result.result == IomSampleLoaderRCW.enControlActionResult.enControlActionResult_Success ? Result.Ok() : Result.Failed(result.failureCause.causeDescription);
                }
                return Result.Ok();
            }
            catch (Exception e)
            {
                Log.Developer1.Error($"Can not Wait for Transfer for Slot({SlotId}):{Environment.NewLine}{e}");
                return Result.Failed(e.Message);
            }
        }

        protected override Result Abort()
        {
            try
            {
                if (!IsTransferring)
                {
                    // Having nothing to abort counts as success.
                    return Result.Ok();
                }

                if (!SupportsAbort)
                {
                    return Result.Failed($"Abort is not supported");
                }

                IOMControlActionBase.Abort();
                return Result.Ok();
            }
            catch (Exception e)
            {
                Log.Developer1.Error($"Can not Abort Transfer for Slot({SlotId}):{Environment.NewLine}{e}");
                return Result.Failed(e.Message);
            }
        }

        private void SyncCurrentState()
        {
            RaiseCanTransferChanged(GetCanTransfer());
            try
            {
                // Only the phase index is filled in; the elapsed and remaining times stay at their
                // defaults in the log line.
                var result = new IomSampleLoaderRCW.CurrentPhaseInfo() { phaseIndex = IOMControlActionBase.GetCurrentActionPhase() };

                OnActionPhaseChanged(result);
            }
            catch (COMException e) when (e.HResult == -2147155965)
            {
                OnActionPhaseChanged(new IomSampleLoaderRCW.CurrentPhaseInfo() { phaseIndex = Constants.NoCurrentPhaseIndex });
            }
            catch (Exception e)
            {
                // Other failures are only logged, so construction still succeeds.
                Log.Developer1.Warning($"IOMControlActionBase.GetCurrentActionPhase() failed for Slot({SlotId}):{Environment.NewLine}{e}");
            }
        }

        private void FillPhaseList()
        {
            // If the retrieval below fails or finds no phases, the list stays empty, and
            // GetPhaseName then reports every index as unknown.
            PhaseList.Clear();
            try
            {
                var phaseList = IOMControlActionBase.ActionPhaseList;
                if (phaseList == null || phaseList.Count == 0)
                {
                    Log.Developer2.Warning($"No Phases available for Slot(" + SlotId + ")");
                    return;
                }
                foreach (IomSampleLoaderRCW.IActionPhase action in phaseList)
                {
                    PhaseList.Add(action.Name);
                }
            }
            catch (Exception e)
            {
                Log.Developer1.Warning($"Can not retrieve phases for Slot({SlotId}):{Environment.NewLine}{e}");
            }
        }

        private Result GetCanTransfer(IomSampleLoaderRCW.AvailabilityStatusInfo? availabilityStatusInfo = null)
        {
            try
            {
                // The event supplies the availability when this is called from
                // OnAvailabilityChanged. Otherwise the COM object is queried.
                var availability = availabilityStatusInfo ?? IOMTransferAction.IsAvailable();
                // The causes are joined with ", ": two causes A and B give the failure message "A,
                // B".
                return availability.available ? Result.Ok() : Result.Failed(availability.notAvailableCauses.ToCauseDescriptions().ToDelimitedString(", "));
            }
            catch (Exception e)
            {
                return Result.Failed($"IOMTransferAction.IsAvailable() for Slot({SlotId}) failed.{Environment.NewLine}{e}");
            }
        }

        private void SubscribeToEvents(IomSampleLoaderRCW.IControlActionBaseEvents_Event iomControlActionBaseEvents, IomSampleLoaderRCW.ITransferActionEvents_Event iomTransferActionEvents)
        {
            // The event handlers are tied to DisposeStack through Associate, which takes care of
            // unsubscribing when the stack is disposed.
            iomControlActionBaseEvents.Associate(DisposeStack, OnActionPhaseChanged, OnCurrentProgressDescriptionChanged, OnActionCompleted);
            iomTransferActionEvents.Associate(DisposeStack, OnAvailabilityChanged);
        }

        private string GetPhaseName(int index)
        {
            // Guards against indexes from events that fall outside the cached list. An example is
            // an index of 3 with two cached phases.
            if (index < 0 || index >= PhaseList.Count)
            {
                return "Unknown Phase";
            }
            return PhaseList[index];
        }

        private void OnActionPhaseChanged(IomSampleLoaderRCW.CurrentPhaseInfo phaseInfo)
        {
            // The no-phase marker is ignored, so it neither starts a transfer nor logs anything.
            if (phaseInfo.phaseIndex == Constants.NoCurrentPhaseIndex)
            {
                return;
            }

            // The first real phase event marks the start. This is the condition that Start polls
            // for.
            if (!IsTransferring)
            {
                IsTransferring = true;
                RaiseTransferStarted();
            }
            Log.Developer2.Information($"{nameof(OnActionPhaseChanged)}: Slot({SlotId}), Phase({GetPhaseName(phaseInfo.phaseIndex)}), ElapsedTime({phaseInfo.elapsedTime} seconds), EstimatedRemainingTime({phaseInfo.estimatedRemainingTime} seconds).");
        }

        private void OnCurrentProgressDescriptionChanged(String description)
        {
            // Progress is forwarded only while a transfer is marked as running; otherwise it is
            // only logged.
            if (IsTransferring)
            {
                Log.Developer2.Warning($"OnCurrentProgressDescriptionChanged: Slot(" + SlotId + "), Description(" + description + ").");
                RaiseTransferProgressChanged(description);
            }
            else
            {
                Log.Developer2.Warning($"OnCurrentProgressDescriptionChanged: Slot(" + SlotId + "), Description(" + description + "), but no Transfer has been started.");
            }
        }

        private void OnActionCompleted(IomSampleLoaderRCW.ActionResultInfo actionResultInfo)
        {
            var transferResult = Result.Ok();
            switch (actionResultInfo.result)
            {
                case IomSampleLoaderRCW.enControlActionResult.enControlActionResult_Success:
                    Log.Developer2.Information("OnActionCompleted: Slot(" + SlotId + "), Transfer finished.");
                    break;
                default:
                    transferResult = Result.Failed($"Result({actionResultInfo.result.ToOmpTransferResult()}), FailureReason({actionResultInfo.failureCause.causeDescription}).");
                    Log.Developer2.Information($"OnActionCompleted: Slot(" + SlotId + "), Transfer failed: " + transferResult.Message);
                    break;
            }
            // The flag is cleared before TransferFinished is raised, so handlers already see the
            // action as idle and can start a new transfer.
            IsTransferring = false;
            RaiseTransferFinished(transferResult);
        }

        private void OnAvailabilityChanged(IomSampleLoaderRCW.AvailabilityStatusInfo availabilityStatusInfo)
        {
            RaiseCanTransferChanged(GetCanTransfer(availabilityStatusInfo));
        }
    }
}
