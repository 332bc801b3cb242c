/*
 * Adapts an autoloader to the IAutoloader interface. Each interface member is implemented
 * explicitly and forwards to a protected abstract member of the same name that a subclass
 * supplies. Each forwarded call runs through COMUtils.Try, which is given AutoloaderException as
 * the type and a callback that passes the interface member's name to OverrideCOMMessage. Events
 * flow the other way: subclasses call the protected Raise methods, which fire private events that
 * IAutoloader subscribers reach through explicit add and remove accessors. The instrument, the IOM
 * autoloader and a per-type log are shared with subclasses as read-only properties.
 */
using System;
using Rendario;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces.SampleLoading;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Observability;

namespace TemApp.OneOmp.Base
{
    public abstract class AutoLoaderBase : DisposableObjectBase, IAutoloader
    {
        protected abstract int NumberOfCassetteSlots { get; }

        protected abstract bool VacuumTurboAutoOff { get; set; }

        protected abstract double VibrationLevel { get; }

        /// <summary>
        /// Both dependencies go through ThrowWhenNull before they are stored, so a null instrument
        /// or IOM autoloader fails construction. The dispose stack goes to DisposableObjectBase.
        /// The log is built from GetType(), so its entries carry the concrete subclass type rather
        /// than this base class.
        /// </summary>
        protected AutoLoaderBase(IDisposeStack disposeStack, IInstrument instrument, IIomAutoLoader iomAutoLoader) :
            base(disposeStack)
        {
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IomAutoLoader = iomAutoLoader.ThrowWhenNull(nameof(iomAutoLoader));

            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        /// <summary>
        /// The events are private, so only this class can fire them, through the Raise methods
        /// below. Outside code reaches them only through the explicit IAutoloader accessors, which
        /// add and remove handlers on these same fields.
        /// </summary>
        private event EventHandler<EventArgs<AutoloaderState>> StateChanged;

        private event EventHandler<EventArgs<bool>> CassetteInDockerChanged;

        private event EventHandler<EventArgs<bool>> VacuumTurboChanged;

        private event EventHandler<EventArgs<int>> LoadingCartridgeStarted;

        private event EventHandler<EventArgs> LoadingCartridgeFinished;

        private event EventHandler<EventArgs<int>> UnloadingCartridgeStarted;

        private event EventHandler<EventArgs> UnloadingCartridgeFinished;

        /// <summary>
        /// The index is handed to subscribers unchanged in an EventArgs&lt;int&gt;. With no
        /// subscribers the null-conditional call does nothing, so a subclass may call any of these
        /// raisers at any time.
        /// </summary>
        protected void RaiseUnloadingCartridgeStarted(int index)
        {
            UnloadingCartridgeStarted?.Invoke(this, new EventArgs<int>(index));
        }

        protected void RaiseUnloadingCartridgeFinished()
        {
            UnloadingCartridgeFinished?.Invoke(this, EventArgs.Empty);
        }

        protected void RaiseLoadingCartridgeStarted(int index)
        {
            LoadingCartridgeStarted?.Invoke(this, new EventArgs<int>(index));
        }

        protected void RaiseLoadingCartridgeFinished()
        {
            LoadingCartridgeFinished?.Invoke(this, EventArgs.Empty);
        }

        protected void RaiseCassetteInDockerChanged(bool state)
        {
            CassetteInDockerChanged?.Invoke(this, new EventArgs<bool>(state));
        }

        /// <summary>
        /// The state is passed on as given, and the base class keeps no previous value to compare
        /// against. A repeated state therefore reaches subscribers again.
        /// </summary>
        protected void RaiseStateChanged(AutoloaderState autoLoaderState)
        {
            StateChanged?.Invoke(this, new EventArgs<AutoloaderState>(autoLoaderState));
        }

        protected void RaiseVacuumTurboChanged(bool isTurboAutoOff)
        {
            VacuumTurboChanged?.Invoke(this, new EventArgs<bool>(isTurboAutoOff));
        }

        #region IAutoloader members

        /// <summary>
        /// Each explicit accessor forwards straight to the private event field. Subscribing through
        /// IAutoloader and raising through the protected methods therefore share one handler list.
        /// </summary>
        event EventHandler<EventArgs<AutoloaderState>> IAutoloader.StateChanged
        {
            add { StateChanged += value; }
            remove { StateChanged -= value; }
        }

        event EventHandler<EventArgs<int>> IAutoloader.LoadingCartridgeStarted
        {
            add { LoadingCartridgeStarted += value; }
            remove { LoadingCartridgeStarted -= value; }
        }

        event EventHandler<EventArgs> IAutoloader.LoadingCartridgeFinished
        {
            add { LoadingCartridgeFinished += value; }
            remove { LoadingCartridgeFinished -= value; }
        }

        event EventHandler<EventArgs<int>> IAutoloader.UnloadingCartridgeStarted
        {
            add { UnloadingCartridgeStarted += value; }
            remove { UnloadingCartridgeStarted -= value; }
        }

        event EventHandler<EventArgs> IAutoloader.UnloadingCartridgeFinished
        {
            add { UnloadingCartridgeFinished += value; }
            remove { UnloadingCartridgeFinished -= value; }
        }

        event EventHandler<EventArgs<bool>> IAutoloader.CassetteInDockerChanged
        {
            add { CassetteInDockerChanged += value; }
            remove { CassetteInDockerChanged -= value; }
        }

        event EventHandler<EventArgs<bool>> IAutoloader.VacuumTurboChanged
        {
            add { VacuumTurboChanged += value; }
            remove { VacuumTurboChanged -= value; }
        }

        /// <summary>
        /// This is true for every subclass and is not routed through COMUtils.Try, because there is
        /// no subclass call to wrap.
        /// </summary>
        bool IAutoloader.IsAvailable => true;

        /// <summary>
        /// The same pattern is used for each member below. A lambda or method group defers the
        /// subclass call so that COMUtils.Try runs it, and the second callback gives
        /// OverrideCOMMessage the interface member's name.
        /// </summary>
        bool IAutoloader.IsLoadingAvailable(int index)
        {
            return COMUtils.Try(() => IsLoadingAvailable(index), typeof(AutoloaderException),
                x => x.OverrideCOMMessage(nameof(IAutoloader.IsLoadingAvailable)));
        }

        void IAutoloader.LoadCartridge(int index)
        {
            // StartActivity may return null, so SetTag is null-conditional, and a using on null
            // skips disposal, so the load still runs without tracing. The activity spans the whole
            // wrapped call; for example, LoadCartridge(3) is recorded with cartridge.index 3.
            using (DiagnosticsConfig.StartActivity("Loading cartridge")?.SetTag("cartridge.index", index))
            {
                COMUtils.Try(() => LoadCartridge(index), typeof(AutoloaderException),
                    x => x.OverrideCOMMessage(nameof(IAutoloader.LoadCartridge)));
            }
        }

        void IAutoloader.UnloadCartridge()
        {
            // No tag is set here because unloading takes no index.
            using (DiagnosticsConfig.StartActivity("Unloading cartridge"))
            {
                COMUtils.Try(UnloadCartridge, typeof(AutoloaderException),
                    x => x.OverrideCOMMessage(nameof(IAutoloader.UnloadCartridge)));
            }
        }

        int IAutoloader.GetStageCartridgeOriginSlot()
        {
            return COMUtils.Try(GetStageCartridgeOriginSlot, typeof(AutoloaderException),
                x => x.OverrideCOMMessage(nameof(IAutoloader.GetStageCartridgeOriginSlot)));
        }

        int IAutoloader.NumberOfCassetteSlots
        {
            get
            {
                return COMUtils.Try(() => NumberOfCassetteSlots, typeof(AutoloaderException),
                    x => x.OverrideCOMMessage(nameof(IAutoloader.NumberOfCassetteSlots)));
            }
        }

        AutoloaderCassetteSlotState IAutoloader.GetSlotState(int index)
        {
            return COMUtils.Try(() => GetSlotState(index), typeof(AutoloaderException),
                x => x.OverrideCOMMessage(nameof(IAutoloader.GetSlotState)));
        }

        AutoloaderState IAutoloader.GetState()
        {
            return COMUtils.Try(GetState, typeof(AutoloaderException),
                x => x.OverrideCOMMessage(nameof(IAutoloader.GetState)));
        }

        bool IAutoloader.IsCasseteInDocker()
        {
            return COMUtils.Try(IsCassetteInDocker, typeof(AutoloaderException),
                x => x.OverrideCOMMessage(nameof(IAutoloader.IsCasseteInDocker)));
        }

        string IAutoloader.GetSlotDescription(int index)
        {
            return COMUtils.Try(() => GetSlotDescription(index), typeof(AutoloaderException),
                x => x.OverrideCOMMessage(nameof(IAutoloader.GetSlotDescription)));
        }

        /// <summary>
        /// The getter and setter are wrapped separately. The setter passes the value to the
        /// subclass property unchanged, with no range check or change check at this level.
        /// </summary>
        bool IAutoloader.VacuumTurboAutoOff
        {
            get
            {
                return COMUtils.Try(() => VacuumTurboAutoOff, typeof(AutoloaderException),
                    x => x.OverrideCOMMessage(nameof(IAutoloader.VacuumTurboAutoOff)));
            }
            set
            {
                COMUtils.Try(() => VacuumTurboAutoOff = value, typeof(AutoloaderException),
                    x => x.OverrideCOMMessage(nameof(IAutoloader.VacuumTurboAutoOff)));
            }
        }

        double IAutoloader.VibrationLevel
        {
            get
            {
                return COMUtils.Try(() => VibrationLevel, typeof(AutoloaderException),
                    x => x.OverrideCOMMessage(nameof(IAutoloader.VibrationLevel)));
            }
        }

        bool IAutoloader.IsInitializeAvailable
        {
            get
            {
                return COMUtils.Try(() => IsInitializeAvailable, typeof(AutoloaderException),
                    x => x.OverrideCOMMessage(nameof(IAutoloader.IsInitializeAvailable)));
            }
        }

        bool IAutoloader.IsCassetteExchangeInProgress
        {
            get
            {
                return COMUtils.Try(() => IsCassetteExchangeInProgress, typeof(AutoloaderException),
                    x => x.OverrideCOMMessage(nameof(IAutoloader.IsCassetteExchangeInProgress)));
            }
        }

        #endregion

        /// <summary>
        /// These abstract members do the device work. They are called from the explicit interface
        /// members above, which add the COMUtils.Try wrapping.
        /// </summary>
        protected abstract bool IsLoadingAvailable(int index);

        protected abstract void LoadCartridge(int index);

        protected abstract void UnloadCartridge();

        protected abstract int GetStageCartridgeOriginSlot();

        protected abstract AutoloaderCassetteSlotState GetSlotState(int index);

        protected abstract AutoloaderState GetState();

        protected abstract bool IsCassetteInDocker();

        protected abstract string GetSlotDescription(int index);

        protected abstract bool IsInitializeAvailable { get; }

        protected abstract bool IsCassetteExchangeInProgress { get; }

        protected ILogMessage Log { get; }
        protected IInstrument Instrument { get; }

        protected IIomAutoLoader IomAutoLoader { get; }
    }
}
