/*
 * Adapts an IOM autoloader device to the autoloader base class. The constructor pulls the sample
 * manager, vacuum and measurement interfaces from the device, then their event interfaces, and
 * subscribes handlers. Each subscription is paired with its unsubscription on the dispose stack.
 * Slot queries and commands go to the sample manager, with slot indices converted through
 * AutoLoaderUtils and IOM enums converted to OMP types by extension methods. Initialize, load and
 * unload start an operation and then block with no timeout until the device finishes.
 */
using DaldeFen;
using System;
using System.Diagnostics.CodeAnalysis;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces.SampleLoading;
using TemApp.OneOmp.Base;

namespace TemApp.OneOmp.IOM4.SampleLoading
{
    /// <summary>
    /// Implements <see cref="IAutoLoader3"/> using the IOM Api.
    /// </summary>
    public class IomAutoLoader3_1 : IomAutoLoaderBase<IAutoloader3_1>
    {
        /// <summary>
        /// A constant that defines the `no timeout` value.
        /// </summary>
        const int NoTimeout = -1;

        /// <summary>
        /// Gets the Cartridge Sample Manager.
        /// </summary>
        private ISampleManager2 IOMSampleManager { get; }

        /// <summary>
        /// Gets the Sample Loader Vacuum.
        /// </summary>
        private IAutoloaderVacuum IOMAutoLoaderVacuum { get; }

        /// <summary>
        /// Gets the Sample Loader Measurement.
        /// </summary>
        private IAutoloaderMeasurements IOMIAutoLoaderMeasurements { get; }

        /// <inheritdoc/>
        protected override int NumberOfCassetteSlots => this.IOMSampleManager.NumberOfCassetteSlots;

        /// <inheritdoc/>
        protected override bool IsCassetteInDocker => this.IOMSampleManager.IsCasseteInDocker;

        /// <inheritdoc/>
        protected override int StageCartridgeOriginSlot => AutoLoaderUtils.ToOmpSlotIndex(this.IOMSampleManager.StageCartridgeOriginSlot);

        /// <inheritdoc/>
        protected override AutoloaderState State => this.IOMSampleManager.AutoloaderState.ToOmpAutoLoaderState();

        /// <inheritdoc/>
        protected override bool VacuumTurboAutoOff
        {
            // Reads and writes pass straight to the device vacuum interface. Setting the value
            // raises nothing here; changes reach listeners only through OnVacuumTurboChanged.
            get => this.IOMAutoLoaderVacuum.VacuumTurboAutoOff;
            set => this.IOMAutoLoaderVacuum.VacuumTurboAutoOff = value;
        }

        /// <inheritdoc/>
        protected override double VibrationLevel => this.IOMIAutoLoaderMeasurements.VibrationLevel;

        /// <inheritdoc/>
        protected override bool IsInitializeAvailable => this.IOMSampleManager.IsInitializeAvailable;

        /// <summary>
        /// Initializes a new instance of the <see cref="IomAutoLoader3_1"/> class.
        /// </summary>
        /// <param name="disposeStack">The object's disposal stack used to dipose system resources.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomAutoLoader">The IOM Autoloader 3 device.</param>
        public IomAutoLoader3_1(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IAutoloader3_1 iomAutoLoader)
            : base(disposeStack, platformAccess, instrument, iomAutoLoader)
        {
            // Each interface is obtained by an As cast and checked by ThrowWhenNull, so
            // construction fails if the device lacks any of them. These fields must be set before
            // the event interfaces below, which are queried from them.
            this.IOMSampleManager = IOMAutoLoader.SampleManager.As<ISampleManager2>().ThrowWhenNull("IOMISampleManager2");
            this.IOMAutoLoaderVacuum = IOMAutoLoader.AutoloaderVacuum.As<IAutoloaderVacuum>().ThrowWhenNull("IOMIAutoLoaderVacuum");
            this.IOMIAutoLoaderMeasurements = IOMAutoLoader.AutoloaderMeasurements.As<IAutoloaderMeasurements>().ThrowWhenNull("IOMIAutoLoaderMeasurements");

            // The event interfaces are separate casts of the same objects and are checked the same
            // way.
            ISampleManagerEvents_Event iomISampleManagerEvents = this.IOMSampleManager.As<ISampleManagerEvents_Event>().ThrowWhenNull("IOMISampleManagerEvents");
            IAutoloaderVacuumEvents_Event iomIAutoLoaderVacuumEvents = this.IOMAutoLoaderVacuum.As<IAutoloaderVacuumEvents_Event>().ThrowWhenNull("IOMIAutoLoaderVacuumEvents");

            // Subscription comes last because handlers such as OnProgressChanged read
            // IOMSampleManager, which must already be assigned.
            this.SubscribeToEvents(iomISampleManagerEvents, iomIAutoLoaderVacuumEvents);
        }

        /// <summary>
        /// Subscribes to sample loader events and pushes <see cref="IDisposable"/> to dispose stack.
        /// </summary>
        private void SubscribeToEvents(ISampleManagerEvents_Event sampleManagerEvents, IAutoloaderVacuumEvents_Event vacuumEvents)
        {
            // The first lambda attaches the handlers and the second detaches them. The two must
            // stay symmetric: every += needs a matching -=, or a handler stays attached after the
            // dispose stack runs.
            this.DisposeStack.Push(sampleManagerEvents.Associate(
                e =>
                {
                    e.OnAutoloaderStateChanged += this.OnStateChanged;
                    e.OnProgressChanged += this.OnProgressChanged;
                    e.OnCassetteInDockerChanged += this.OnCassetteInDockerChanged;
                },
                e =>
                {
                    e.OnAutoloaderStateChanged -= this.OnStateChanged;
                    e.OnProgressChanged -= this.OnProgressChanged;
                    e.OnCassetteInDockerChanged -= this.OnCassetteInDockerChanged;
                }));
            // The vacuum event source gets its own disposable entry, so it is detached
            // independently of the sample manager events.
            this.DisposeStack.Push(vacuumEvents.Associate(
                e => e.VacuumTurboChanged += this.OnVacuumTurboChanged,
                e => e.VacuumTurboChanged -= this.OnVacuumTurboChanged));
        }

        /// <inheritdoc/>
        protected override void Initialize()
        {
            // Starting and then waiting with NoTimeout (-1) makes the call synchronous. The
            // calling thread blocks until the device reports completion, with no upper bound.
            this.IOMSampleManager.StartInitialize();
            this.IOMSampleManager.WaitForInitialize(NoTimeout);
        }

        /// <inheritdoc/>
        protected override bool IsLoadingAvailable(int index) => this.IOMSampleManager.IsLoadCartridgeAvailable[AutoLoaderUtils.ToIomAutoLoaderSlotInfo(index)];

        /// <inheritdoc/>
        protected override bool IsCassetteExchangeInProgress
        {
            get
            {
                // The dock and undock states are queried separately. An exchange counts as in
                // progress if either reports InProgress. Any other status, including a failed one,
                // gives false.
                enAutoloaderFeatureStatus dockCassetteState = default;
                this.IOMSampleManager.GetDockCassetteState(out dockCassetteState);
                enAutoloaderFeatureStatus undockCassetteState = default;
                this.IOMSampleManager.GetUndockCassetteState(out undockCassetteState);
                return dockCassetteState == enAutoloaderFeatureStatus.enAutoloaderFeatureStatus_InProgress ||
                       undockCassetteState == enAutoloaderFeatureStatus.enAutoloaderFeatureStatus_InProgress;
            }
        }

        /// <inheritdoc/>
        protected override void LoadCartridge(int index)
        {
            // The OMP slot index is converted to IOM slot info here, while
            // StageCartridgeOriginSlot converts in the other direction through ToOmpSlotIndex. The
            // two conversions have to round-trip for the origin slot to match the slot that was
            // loaded.
            this.IOMSampleManager.StartLoadCartridge(AutoLoaderUtils.ToIomAutoLoaderSlotInfo(index));
            this.IOMSampleManager.WaitForLoadCartridge(NoTimeout);
        }

        /// <inheritdoc/>
        protected override void UnloadCartridge()
        {
            // Takes no slot argument and blocks without a timeout, like LoadCartridge.
            this.IOMSampleManager.StartUnloadCartridge();
            this.IOMSampleManager.WaitForUnloadCartridge(NoTimeout);
        }

        /// <inheritdoc/>
        protected override AutoloaderCassetteSlotState GetSlotState(int index) => this.IOMSampleManager.GetSlotState(AutoLoaderUtils.ToIomAutoLoaderSlotInfo(index)).ToOmpAutoLoaderCassetteSlotState();

        /// <inheritdoc/>
        protected override string GetSlotDescription(int index) => this.IOMSampleManager.CassetteSlotDescription[AutoLoaderUtils.ToIomAutoLoaderSlotInfo(index)];

        #region IOMClient.ISampleManagerEvents_Event Event Handlers
        /// <summary>
        /// The IOM state enum is converted to the OMP autoloader state before it is raised.
        /// </summary>
        private void OnStateChanged(enAutoloaderState state) => this.RaiseStateChanged(state.ToOmpAutoLoaderState());

        /// <summary>
        /// Progress text is not fetched here. A lambda capturing statusDetail is handed to
        /// RaiseProgressUpdate, so GetProgressString runs only when that lambda is evaluated.
        /// </summary>
        private void OnProgressChanged(enStatusDetails statusDetail) => this.RaiseProgressUpdate(() => statusDetail.ToAutoLoaderStatusDetail(this.IOMSampleManager.GetProgressString(statusDetail)));

        /// <summary>
        /// Forwarded as is, with the same presence flag the device reported.
        /// </summary>
        private void OnCassetteInDockerChanged(bool isPresent) => this.RaiseCassetteInDockerChanged(isPresent);

        #endregion IOMClient.ISampleManagerEvents_Event Event Handlers

        #region IOMClient.IAutoloaderVacuumEvents_Event Event Handlers

        /// <summary>
        /// Forwarded unchanged; this is also the only path by which a VacuumTurboAutoOff change is
        /// announced.
        /// </summary>
        private void OnVacuumTurboChanged(bool isTurboAutoOff) => this.RaiseVacuumTurboChanged(isTurboAutoOff);

        #endregion IOMClient.IAutoloaderVacuumEvents_Event Event Handlers
    }
}
