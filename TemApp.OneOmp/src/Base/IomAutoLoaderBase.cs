/*
 * Adapts a typed IOM autoloader object to the IIomAutoLoader and IIomAutoLoaderEvents interfaces.
 * Derived classes implement the protected abstract members against IOMAutoLoader, and each
 * explicit interface member forwards to its abstract member inside COMUtils.Try, tagging errors
 * with the interface member's name. The four events are private and reach outside callers only
 * through the explicit event accessors or the Events property. Derived classes raise them through
 * the Raise methods, which post each invocation to PlatformAccess.EventDispatcher, so handlers run
 * later on the dispatcher rather than on the calling thread.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using System;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.SampleLoading;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// This is a Wrapper Class for IOM TIOMIAutoLoader interface.
    /// </summary>
    public abstract class IomAutoLoaderBase<TIOMIAutoLoader> : DisposableObjectBase, IIomAutoLoader, IIomAutoLoaderEvents
        where TIOMIAutoLoader : class
    {
        /// <summary>
        /// The abstract members below are the only hooks a derived class supplies; outside callers
        /// reach them only through the explicit IIomAutoLoader members further down, which add the
        /// error wrapping.
        /// </summary>
        protected abstract int NumberOfCassetteSlots { get; }

        protected abstract bool IsCassetteInDocker { get; }

        protected abstract int StageCartridgeOriginSlot { get; }

        protected abstract AutoloaderState State { get; }

        /// <summary>
        /// The only settable abstract property, so its interface counterpart wraps both the getter
        /// and the setter.
        /// </summary>
        protected abstract bool VacuumTurboAutoOff { get; set; }

        protected abstract double VibrationLevel { get; }

        protected abstract bool IsInitializeAvailable { get; }

        protected abstract void Initialize();

        protected abstract bool IsLoadingAvailable(int index);

        protected abstract bool IsCassetteExchangeInProgress { get; }

        protected abstract void LoadCartridge(int index);

        protected abstract void UnloadCartridge();

        protected abstract AutoloaderCassetteSlotState GetSlotState(int index);

        protected abstract string GetSlotDescription(int index);

        #region Events Handling

        /// <summary>
        /// Private field-like events, so these delegate fields can be invoked only inside this
        /// class, via the Raise methods below.
        /// </summary>
        private event Action<AutoloaderState> StateChanged;

        private event Action<AutoLoaderStatusDetail> ProgressUpdate;

        private event Action<bool> CassetteInDockerChanged;

        private event Action<bool> VacuumTurboChanged;
        #endregion Events Handling

        protected ILogMessage Log { get; }

        protected IPlatformAccess PlatformAccess { get; }

        protected IInstrument Instrument { get; }

        /// <summary>
        /// The constraint to reference types lets the constructor test this argument against null.
        /// </summary>
        protected TIOMIAutoLoader IOMAutoLoader { get; }

        protected IomAutoLoaderBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIAutoLoader iomAutoLoader)
        : base(disposeStack)
        {
            // Each dependency is passed through ThrowWhenNull with its parameter name before being
            // stored, so the properties are set once here and never reassigned.
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMAutoLoader = iomAutoLoader.ThrowWhenNull(nameof(iomAutoLoader));

            // GetType() gives the runtime type, so log entries name the concrete derived class
            // rather than this base class.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        /// <summary>
        /// Posts an event to the UI thread
        /// This should only be used for events on this data model that the UI is listening to.
        /// </summary>
        protected void RaiseStateChanged(AutoloaderState value)
        {
            // The value is captured now, but the StateChanged delegate is read only when the
            // posted action runs, so the subscribers at that moment are the ones invoked; with
            // none, the action does nothing.
            PlatformAccess.EventDispatcher.Post(() => { StateChanged?.Invoke(value); }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Posts an event to the UI thread
        /// This should only be used for events on this data model that the UI is listening to.
        /// </summary>
        protected void RaiseProgressUpdate(Func<AutoLoaderStatusDetail> autoLoaderStatusDetailFunc)
        {
            // The Func is called inside the posted action and only when ProgressUpdate has
            // subscribers, because the null-conditional call skips evaluating its argument when
            // the delegate is null. The status detail is therefore built on the dispatcher when
            // the action runs, not when this method is called.
            PlatformAccess.EventDispatcher.Post(() => { ProgressUpdate?.Invoke(autoLoaderStatusDetailFunc.Invoke()); }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Posts an event to the UI thread
        /// This should only be used for events on this data model that the UI is listening to.
        /// </summary>
        protected void RaiseCassetteInDockerChanged(bool value)
        {
            // Same posting pattern as RaiseStateChanged; the bool is captured at call time.
            PlatformAccess.EventDispatcher.Post(() => { CassetteInDockerChanged?.Invoke(value); }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Posts an event to the UI thread
        /// This should only be used for events on this data model that the UI is listening to.
        /// </summary>
        protected void RaiseVacuumTurboChanged(bool value)
        {
            // Same posting pattern; two quick calls with true then false are both queued at Normal
            // priority.
            PlatformAccess.EventDispatcher.Post(() => { VacuumTurboChanged?.Invoke(value); }, DispatcherPriority.Normal);
        }

        #region IIomAutoLoader

        #region IIomAutoLoaderEvents

        /// <summary>
        /// The add and remove accessors forward to the private event, so subscribing through the
        /// interface edits the same delegate that RaiseStateChanged invokes.
        /// </summary>
        event Action<AutoloaderState> IIomAutoLoaderEvents.StateChanged
        {
            add => StateChanged += value;
            remove => StateChanged -= value;
        }

        event Action<AutoLoaderStatusDetail> IIomAutoLoaderEvents.ProgressUpdate
        {
            add => ProgressUpdate += value;
            remove => ProgressUpdate -= value;
        }

        event Action<bool> IIomAutoLoaderEvents.CassetteInDockerChanged
        {
            add => CassetteInDockerChanged += value;
            remove => CassetteInDockerChanged -= value;
        }

        event Action<bool> IIomAutoLoaderEvents.VacuumTurboChanged
        {
            add => VacuumTurboChanged += value;
            remove => VacuumTurboChanged -= value;
        }

        #endregion IIomAutoLoaderEvents

        /// <summary>
        /// Returns this object, so subscribing through Events and through a cast to
        /// IIomAutoLoaderEvents reach the same private events.
        /// </summary>
        IIomAutoLoaderEvents IIomAutoLoader.Events => this;

        /// <summary>
        /// Every interface member below follows one pattern: call the abstract member inside
        /// COMUtils.Try, passing typeof(AutoloaderException) and a callback that hands the caught
        /// value to ErrorCodes.OverrideCOMMessage with the interface member's name.
        /// </summary>
        bool IIomAutoLoader.IsLoadingAvailable(int index) => 
            COMUtils.Try(() => IsLoadingAvailable(index),
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.IsLoadingAvailable)));

        int IIomAutoLoader.NumberOfCassetteSlots =>
            COMUtils.Try(() => NumberOfCassetteSlots,
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.NumberOfCassetteSlots)));

        bool IIomAutoLoader.IsCassetteInDocker =>
            COMUtils.Try(() => IsCassetteInDocker,
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.IsCassetteInDocker)));

        int IIomAutoLoader.StageCartridgeOriginSlot =>
             COMUtils.Try(() => StageCartridgeOriginSlot,
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.StageCartridgeOriginSlot)));

        AutoloaderState IIomAutoLoader.State =>
            COMUtils.Try(() => State,
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.State)));

        /// <summary>
        /// The getter and the setter pass the same name, nameof VacuumTurboAutoOff, so their error
        /// messages carry the same label.
        /// </summary>
        bool IIomAutoLoader.VacuumTurboAutoOff
        {
            get =>
              COMUtils.Try(() => VacuumTurboAutoOff,
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.VacuumTurboAutoOff)));
            // The assignment lambda routes the value to the abstract setter, so set errors get the
            // same wrapping as get errors.
            set =>
           COMUtils.Try(() => VacuumTurboAutoOff = value,
                              typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.VacuumTurboAutoOff)));
        }


        double IIomAutoLoader.VibrationLevel =>
            COMUtils.Try(() => VibrationLevel,
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.VibrationLevel)));

        bool IIomAutoLoader.IsInitializeAvailable =>
            COMUtils.Try(() => IsInitializeAvailable,
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.IsInitializeAvailable)));

        /// <summary>
        /// The index is passed through unchanged with no range check here; how values outside the
        /// slot count are handled is left to the derived class.
        /// </summary>
        AutoloaderCassetteSlotState IIomAutoLoader.GetSlotState(int index) =>
          COMUtils.Try(() => GetSlotState(index),
                           typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.GetSlotState)));

        string IIomAutoLoader.GetSlotDescription(int index) =>
         COMUtils.Try(() => GetSlotDescription(index),
                          typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.GetSlotDescription)));

        /// <summary>
        /// The Initialize method group is passed directly instead of through a lambda; the call
        /// happens only inside COMUtils.Try.
        /// </summary>
        void IIomAutoLoader.Initialize() =>
            COMUtils.Try(Initialize,
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.Initialize)));

        /// <summary>
        /// The index is forwarded as given, with no IsLoadingAvailable check first; any such check
        /// is up to the caller or the derived class.
        /// </summary>
        void IIomAutoLoader.LoadCartridge(int index) =>
             COMUtils.Try(() => LoadCartridge(index),
                          typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.LoadCartridge)));

        void IIomAutoLoader.UnloadCartridge() =>
           COMUtils.Try(() => UnloadCartridge(),
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.UnloadCartridge)));

        /// <summary>
        /// Wrapped in the same way as the other state reads, so a failure here is tagged with
        /// IsCassetteExchangeInProgress.
        /// </summary>
        bool IIomAutoLoader.IsCassetteExchangeInProgress =>
           COMUtils.Try(() => IsCassetteExchangeInProgress,
                             typeof(AutoloaderException), x => ErrorCodes.OverrideCOMMessage(x, nameof(IIomAutoLoader.IsCassetteExchangeInProgress)));
        #endregion IIomAutoLoader
    }
}
