/*
 * Wraps an IomAutoLoader device, turning its asynchronous progress and state events into blocking
 * cartridge load and unload calls and the events of AutoLoaderBase. Each request first brings the
 * device to Ready through Initialize, clears the recorded progress details and starts recording,
 * sends the command, then polls WaitUntilReady until the device is Ready and the last recorded
 * detail is Done. A failed wait is diagnosed by HandleCartridgeRequestFailure, and any
 * AutoloaderException makes Retry run the whole sequence again. Progress events also keep
 * CurrentAutoLoaderAction and CurrentSlotIndex up to date, which drive the started and finished
 * events and make the reported state Busy during an action even when the device says Ready.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces.SampleLoading;

namespace TemApp.OneOmp.Generic.SampleLoading
{
    public class AutoLoader : AutoLoaderBase
    {
        /// <summary>
        /// Passed to Retry.UntilNoException as the retry limit for both LoadCartridge and
        /// UnloadCartridge.
        /// </summary>
        private const int MaxNumberOfRetries = 3;

        private const string CanNotHandleRequest = "Cannot handle {0} request because the Autoloader is not ready.";
        private const string StartedNothingMessage = "The Autoloader did not start any operation.";
        private const string RequestNotStartedMessage = "The Autoloader did not indicate that is has started the {0} request.";
        private const string RequestNotFinishedMessage = "The Autoloader did not indicate that is has finished the {0} request.";
        private const string NoOctagonFinishedMessage = "The Autoloader did not indicate that is has finished accessing the octagon.";
        private const string NotReadyAfterRequestMessage = "The Autoloader did not return to Ready state after {0} request.";
        private const string LoadRequestNotFinishedMessage = "The Autoloader did not indicate that is has completed the load request.";

        /// <summary>
        /// Bounds the wait in Initialize; the load/unload timeout below bounds the wait after each
        /// cartridge request.
        /// </summary>
        private TimeSpan AutoLoaderInitializeTimeout { get; }
        private TimeSpan AutoLoaderLoadUnloadTimeout { get; }

        /// <summary>
        /// Gates recording in OnProgressUpdate: details are appended to ReceivedStatusDetails only
        /// while a request is being waited on, so the list holds just that request's progress.
        /// Progress handling itself runs regardless of this flag.
        /// </summary>
        private bool MonitorStatusDetails { get; set; }
        private List<AutoLoaderStatusDetail> ReceivedStatusDetails { get; } = new List<AutoLoaderStatusDetail>();

        /// <summary>
        /// Set from progress updates and reset to None by FinalizeCurrentAutoLoaderAction; while it
        /// is not None, a reported Ready is overridden to Busy. LastAutoLoaderAction keeps the
        /// action that most recently finished, which LoadCartridge checks.
        /// </summary>
        private AutoLoaderAction CurrentAutoLoaderAction { get; set; }
        private AutoLoaderAction LastAutoLoaderAction { get; set; }
        /// <summary>
        /// -1 means no cartridge move is in progress; it is set only for Loading and Unloading
        /// details.
        /// </summary>
        private int CurrentSlotIndex { get; set; } = -1;

        /// <summary>
        /// These members forward directly to IomAutoLoader with no translation.
        /// </summary>
        protected override int NumberOfCassetteSlots => IomAutoLoader.NumberOfCassetteSlots;

        protected override bool VacuumTurboAutoOff
        {
            get { return IomAutoLoader.VacuumTurboAutoOff; }
            set { IomAutoLoader.VacuumTurboAutoOff = value; }
        }

        protected override double VibrationLevel => IomAutoLoader.VibrationLevel;

        public AutoLoader(IDisposeStack disposeStack, IInstrument instrument, IIomAutoLoader iomAutoLoader, TimeSpan autoLoaderInitializeTimeout, TimeSpan autoLoaderLoadUnloadTimeout) : base(disposeStack, instrument, iomAutoLoader)
        {
            AutoLoaderInitializeTimeout = autoLoaderInitializeTimeout;
            AutoLoaderLoadUnloadTimeout = autoLoaderLoadUnloadTimeout;
            SubscribeToEvents(iomAutoLoader.Events);
        }

        protected override bool IsLoadingAvailable(int index)
        {
            return IomAutoLoader.IsLoadingAvailable(index);
        }
        protected override bool IsInitializeAvailable => IomAutoLoader.IsInitializeAvailable;
        protected override bool IsCassetteExchangeInProgress => IomAutoLoader.IsCassetteExchangeInProgress;

        protected override void LoadCartridge(int index)
        {
            // The range check runs outside the retry body, so a bad index throws at once instead
            // of being retried.
            index.ThrowWhenOutOfRange(0, Constants.MaxCartridgeIndex, nameof(index));
            Retry.UntilNoException(() =>
            {
                // Initialize only logs when it cannot reach Ready, so the state check below is
                // what turns that into a retryable AutoloaderException.
                Initialize();
                if (IomAutoLoader.State != AutoloaderState.Ready) throw new AutoloaderException(CanNotHandleRequest.FormatInvariant("LoadCartridge"));
                // Clearing before monitoring starts means the wait and the failure checks see only
                // details produced by this request.
                ReceivedStatusDetails.Clear();
                MonitorStatusDetails = true;
                IomAutoLoader.LoadCartridge(index);
                var success = WaitUntilReady(AutoLoaderLoadUnloadTimeout);
                // Monitoring stops before the failure analysis, so later progress events no longer
                // alter the list HandleCartridgeRequestFailure inspects.
                MonitorStatusDetails = false;
                if (!success)
                {
                    Log.Developer2.Error(NotReadyAfterRequestMessage.FormatInvariant("LoadCartridge"));
                    // Throws for the first inconsistency it finds; if every check passes, the
                    // request is treated as completed despite the timeout and execution continues.
                    HandleCartridgeRequestFailure("LoadCartridge");
                }

                // LastAutoLoaderAction is set when a Done detail finalizes the current action, so
                // this confirms the finished action was a load; otherwise the attempt is retried.
                if (LastAutoLoaderAction != AutoLoaderAction.Loading) throw new AutoloaderException(LoadRequestNotFinishedMessage);
                ReceivedStatusDetails.Clear();
            }, typeof(AutoloaderException), MaxNumberOfRetries, Constants.AutoLoaderRetryInterval,
            errorMessage => Log.Developer2.Error(errorMessage + ", LoadCartridge will be retried."),
            errorMessage => Log.Developer2.Error(errorMessage + ", no more retries left for LoadCartridge."));
        }

        protected override void UnloadCartridge()
        {
            // Same sequence as LoadCartridge, but with no index check and no final check of
            // LastAutoLoaderAction.
            Retry.UntilNoException(() =>
            {
                Initialize();
                if (IomAutoLoader.State != AutoloaderState.Ready) throw new AutoloaderException(CanNotHandleRequest.FormatInvariant("UnloadCartridge"));
                ReceivedStatusDetails.Clear();
                MonitorStatusDetails = true;
                IomAutoLoader.UnloadCartridge();
                var success = WaitUntilReady(AutoLoaderLoadUnloadTimeout);
                MonitorStatusDetails = false;
                if (!success)
                {
                    Log.Developer2.Error(NotReadyAfterRequestMessage.FormatInvariant("UnloadCartridge"));
                    HandleCartridgeRequestFailure("UnloadCartridge");
                }
                ReceivedStatusDetails.Clear();
            }, typeof(AutoloaderException), MaxNumberOfRetries, Constants.AutoLoaderRetryInterval,
                errorMessage => Log.Developer2.Error(errorMessage + ", UnloadCartridge will be retried."),
                errorMessage => Log.Developer2.Error(errorMessage + ", no more retries left for UnloadCartridge."));
        }

        protected override int GetStageCartridgeOriginSlot()
        {
            return IomAutoLoader.StageCartridgeOriginSlot;
        }

        protected override AutoloaderCassetteSlotState GetSlotState(int index)
        {
            index.ThrowWhenOutOfRange(0, Constants.MaxCartridgeIndex, nameof(index));
            return IomAutoLoader.GetSlotState(index);
        }

        protected override AutoloaderState GetState()
        {
            return OverrideToBusyWhenRelevant(IomAutoLoader.State, CurrentAutoLoaderAction);
        }

        protected override bool IsCassetteInDocker()
        {
            return IomAutoLoader.IsCassetteInDocker;
        }

        protected override string GetSlotDescription(int index)
        {
            index.ThrowWhenOutOfRange(0, Constants.MaxCartridgeIndex, nameof(index));
            return IomAutoLoader.GetSlotDescription(index);
        }

        private void Initialize()
        {
            // If the device is already Ready there is nothing to do; otherwise it waits up to the
            // initialize timeout and only logs on failure, leaving the caller to check State.
            if (IomAutoLoader.State == AutoloaderState.Ready) return;
            ReceivedStatusDetails.Clear();
            MonitorStatusDetails = true;
            IomAutoLoader.Initialize();
            var success = WaitUntilReady(AutoLoaderInitializeTimeout);
            MonitorStatusDetails = false;
            if (!success) Log.Developer2.Error(NotReadyAfterRequestMessage.FormatInvariant("Initialize"));
        }

        private void HandleProgressUpdate(AutoLoaderStatusDetail autoLoaderStatusDetail)
        {
            // A Done with no current action is ignored, so a repeated Done neither raises the
            // finished events twice nor overwrites LastAutoLoaderAction with None.
            if (autoLoaderStatusDetail.Action == AutoLoaderAction.Done)
            {
                if (CurrentAutoLoaderAction == AutoLoaderAction.None) return;
                FinalizeCurrentAutoLoaderAction();
            }
            else
            {
                SetCurrentAutoLoaderAction(autoLoaderStatusDetail);
            }
        }

        private void SetCurrentAutoLoaderAction(AutoLoaderStatusDetail autoLoaderStatusDetail)
        {
            // Actions not listed here, such as EndAccessOctagon, leave the current action
            // unchanged. Busy is raised only if some action is current, so an unlisted detail that
            // arrives while idle raises nothing.
            switch (autoLoaderStatusDetail.Action)
            {
                case AutoLoaderAction.Initializing:
                case AutoLoaderAction.Docking:
                case AutoLoaderAction.UnDocking:
                case AutoLoaderAction.MappingSlot:
                    CurrentAutoLoaderAction = autoLoaderStatusDetail.Action;
                    break;
                case AutoLoaderAction.Loading:
                    CurrentAutoLoaderAction = AutoLoaderAction.Loading;
                    // The slot index is kept so HandleCartridgeRequestFailure can match recorded
                    // details against it.
                    CurrentSlotIndex = autoLoaderStatusDetail.SlotIndex;
                    Log.Developer1.Information($"Loading Cartridge {autoLoaderStatusDetail.SlotIndex} Started");
                    RaiseLoadingCartridgeStarted(autoLoaderStatusDetail.SlotIndex);
                    break;
                case AutoLoaderAction.Unloading:
                    CurrentAutoLoaderAction = AutoLoaderAction.Unloading;
                    CurrentSlotIndex = autoLoaderStatusDetail.SlotIndex;
                    Log.Developer1.Information($"Unloading Cartridge {autoLoaderStatusDetail.SlotIndex} Started");
                    RaiseUnloadingCartridgeStarted(autoLoaderStatusDetail.SlotIndex);
                    break;
            }
            if (CurrentAutoLoaderAction != AutoLoaderAction.None) RaiseStateChanged(AutoloaderState.Busy);
        }

        private void FinalizeCurrentAutoLoaderAction()
        {
            switch (CurrentAutoLoaderAction)
            {
                case AutoLoaderAction.Loading:
                    Log.Developer1.Information("Loading Cartridge Finished");
                    RaiseLoadingCartridgeFinished();
                    break;
                case AutoLoaderAction.Unloading:
                    Log.Developer1.Information("Unloading Cartridge Finished");
                    RaiseUnloadingCartridgeFinished();
                    break;
            }
            // Recorded before the reset so LoadCartridge can tell which action just finished.
            LastAutoLoaderAction = CurrentAutoLoaderAction;
            CurrentAutoLoaderAction = AutoLoaderAction.None;
            CurrentSlotIndex = -1;
            // Raises the raw device state; with the current action now None, the Busy override
            // would not apply anyway.
            RaiseStateChanged(IomAutoLoader.State);
        }

        private void HandleCartridgeRequestFailure(string requestDescription)
        {
            // Checks run in a fixed order and the first failure throws: device not Ready, no
            // details recorded, no detail matching the current action and slot, no
            // EndAccessOctagon detail, and last detail not Done. Each throw is an
            // AutoloaderException, so the caller's Retry repeats the request.
            if (IomAutoLoader.State != AutoloaderState.Ready) throw new AutoloaderException(NotReadyAfterRequestMessage.FormatInvariant(requestDescription));
            if (!ReceivedStatusDetails.Any()) throw new AutoloaderException(StartedNothingMessage);
            if (ReceivedStatusDetails.All(x => x.Action != CurrentAutoLoaderAction || x.SlotIndex != CurrentSlotIndex)) throw new AutoloaderException(RequestNotStartedMessage.FormatInvariant(requestDescription));
            if (ReceivedStatusDetails.All(x => x.Action != AutoLoaderAction.EndAccessOctagon)) throw new AutoloaderException(NoOctagonFinishedMessage);
            if (ReceivedStatusDetails.Last().Action != AutoLoaderAction.Done) throw new AutoloaderException(RequestNotFinishedMessage.FormatInvariant(requestDescription));
        }

        private bool WaitUntilReady(TimeSpan timeout)
        {
            // Polls until the device is Ready and the last recorded detail is Done, and returns
            // false if the timeout passes first. Because it reads ReceivedStatusDetails, it can
            // succeed only while MonitorStatusDetails is on; while the list is empty it keeps
            // polling.
            return Retry.RetryUntil(this, x => IomAutoLoader.State == AutoloaderState.Ready
                     && ReceivedStatusDetails.Any() && ReceivedStatusDetails.Last().Action == AutoLoaderAction.Done,
                    timeout, Constants.AutoLoaderRetryInterval);
        }

        /// <summary>
        /// Example: a device that is Ready while CurrentAutoLoaderAction is Loading gives Busy;
        /// Ready with None stays Ready; any other device state passes through unchanged.
        /// </summary>
        private static AutoloaderState OverrideToBusyWhenRelevant(AutoloaderState autoLoaderState, AutoLoaderAction autoLoaderAction)
        {
            if (autoLoaderState == AutoloaderState.Ready && autoLoaderAction != AutoLoaderAction.None)
                return AutoloaderState.Busy;
            return autoLoaderState;
        }

        private void SubscribeToEvents(IIomAutoLoaderEvents events)
        {
            // The second lambda removes exactly the four handlers the first adds; the result of
            // Associate is pushed onto DisposeStack.
            DisposeStack.Push(events.Associate(x =>
                {
                    x.StateChanged += OnStateChanged;
                    x.ProgressUpdate += OnProgressUpdate;
                    x.CassetteInDockerChanged += OnCassetteInDockerChanged;
                    x.VacuumTurboChanged += OnVacuumTurboChanged;
                },
                x =>
                {
                    x.StateChanged -= OnStateChanged;
                    x.ProgressUpdate -= OnProgressUpdate;
                    x.CassetteInDockerChanged -= OnCassetteInDockerChanged;
                    x.VacuumTurboChanged -= OnVacuumTurboChanged;
                }));
        }

        private void OnStateChanged(AutoloaderState autoLoaderState)
        {
            AutoloaderState overridenState = OverrideToBusyWhenRelevant(autoLoaderState, CurrentAutoLoaderAction);
            // The suffix is added to the log only when the override changed the reported state.
            string overrideMessage = overridenState == autoLoaderState ?
                string.Empty : $" overriden to {overridenState}";
            Log.Developer2.Information($"OnStateChanged: {autoLoaderState}{overrideMessage}");
            RaiseStateChanged(overridenState);
        }

        private void OnProgressUpdate(AutoLoaderStatusDetail autoLoaderStatusDetail)
        {
            Log.Developer2.Information($"OnProgressUpdate: {autoLoaderStatusDetail}");
            // Recording depends on MonitorStatusDetails, but every update still reaches
            // HandleProgressUpdate, so events and state stay current outside requests too.
            if (MonitorStatusDetails) ReceivedStatusDetails.Add(autoLoaderStatusDetail);
            HandleProgressUpdate(autoLoaderStatusDetail);
        }

        private void OnCassetteInDockerChanged(bool state)
        {
            Log.Developer2.Information($"OnCassetteInDockerChanged: {state}");
            RaiseCassetteInDockerChanged(state);
        }

        private void OnVacuumTurboChanged(bool state)
        {
            Log.Developer2.Information($"OnVacuumTurboChanged: {state}");
            RaiseVacuumTurboChanged(state);
        }
    }
}
