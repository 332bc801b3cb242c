using System;
using System.Runtime.CompilerServices;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Base implementation of <see cref="ISource"/> where IOM code requests specific data.
    /// </summary>
    /// <typeparam name="TIOMISource">An IOMKernel <see cref="ISource"/> type</typeparam>
    public abstract class SourceBase<TIOMISource> : CacheableModel, ISource
        where TIOMISource : class
    {
        #region Protected Private Fields/Properties and Constructors
        /// <summary>
        /// Raises the High Voltage Changed event.
        /// </summary>
        protected void RaiseHighVoltageChanged()
        {
            // Handlers run later on the event dispatcher, not on the caller's thread, so
            // subscribers never see this event inline with the hardware call that triggered it.
            PlatformAccess.EventDispatcher.Post(
                delegate () { HighVoltageChanged?.Invoke(this, EventArgs.Empty); },
                DispatcherPriority.Normal);
        }

        /// <summary>
        /// Raises the High Voltage State Changed event.
        /// </summary>
        protected void RaiseHighVoltageStateChanged()
        {
            // Posted rather than invoked directly; the null check happens when the dispatcher runs
            // the delegate, so a handler removed before then is not called.
            PlatformAccess.EventDispatcher.Post(
                delegate () { HighVoltageStateChanged?.Invoke(this, EventArgs.Empty); },
                DispatcherPriority.Normal);
        }

        /// <summary>
        /// Raises the RecoveringFromFlashOver Changed event.
        /// </summary>
        protected void RaiseRecoveringFromFlashOverChanged()
        {
            // Same dispatcher route as the other source events; ordering between these events
            // follows the order they are posted at equal priority.
            PlatformAccess.EventDispatcher.Post(
                delegate () { RecoveringFromFlashOverChanged?.Invoke(this, EventArgs.Empty); },
                DispatcherPriority.Normal);
        }
        #endregion

        #region Abstract Members
        /// <summary>
        /// Gets or sets the high voltage.
        /// </summary>
        protected abstract double HighVoltage { get; set; }

        /// <summary>
        /// Gets the High Voltage state.
        /// </summary>
        protected abstract HighVoltageState HVState { get; }

        /// <summary>
        /// Gets a value indicating whether High Tension is enabled.
        /// </summary>
        protected abstract bool IsHTEnabled { get; }

        /// <summary>
        /// Gets the Last measured emission current.
        /// </summary>
        protected abstract double LastMeasuredEmissionCurrent { get; }

        /// <summary>
        /// Gets the Last measured High Voltage.
        /// </summary>
        protected abstract double LastMeasuredHighVoltage { get; }

        /// <summary>
        /// Gets the Conditioning state of the source.
        /// </summary>
        protected abstract ConditioningState Conditioning { get; set; }

        /// <summary>
        /// Gets the Field Emission source.
        /// </summary>
        protected abstract IFieldEmissionSource FieldEmissionSource { get; }

        /// <summary>
        /// Gets the Type of the source.
        /// </summary>
        protected abstract SourceType Type { get; }

        /// <summary>
        /// Gets whether the source is emitting.
        /// </summary>
        protected abstract bool Emission { get; set; }
        
        /// <summary>
        /// Gets a value indicating whether the source is in the flashover recovery state.
        /// </summary>
        protected abstract bool IsRecoveringFromFlashOver { get; }

        /// <summary>
        /// Gets the monochromator.
        /// </summary>
        protected abstract IMonochromator Monochromator { get; }

        /// <summary>
        /// Gets the High Voltage Range.
        /// </summary>
        protected abstract Rendario.Applications.Common.Types.RangeData<double> GetHighVoltageRange();

        /// <summary>
        /// Gets a list of high voltage values.
        /// </summary>
        protected abstract double[] GetHighVoltageFixedValues();

        /// <summary>
        /// Gets a list of high voltage step sizes.
        /// </summary>
        protected abstract double[] GetHighVoltageFixedFreeSteps();

        /// <summary>
        /// Turns off the High Voltage.
        /// </summary>
        protected abstract void HighVoltageOff();

        /// <summary>
        /// Turns the High Voltage on.
        /// </summary>
        protected abstract void HighVoltageOn();

        /// <summary>
        /// Measures the High Voltage.
        /// </summary>
        protected abstract double MeasureHighVoltage();
        #endregion

        #region Private Events
        /// <summary>
        /// Occurs when a High Voltage change has occurred.
        /// </summary>
        private event EventHandler<EventArgs> HighVoltageChanged;

        /// <summary>
        /// Occurs when the High Voltage state has changed.
        /// </summary>
        private event EventHandler<EventArgs> HighVoltageStateChanged;

        /// <summary>
        /// Occurs when the source is in flashover recovery or not.
        /// </summary>
        private event EventHandler<EventArgs> RecoveringFromFlashOverChanged;
        #endregion

        #region Protected Internal Fields/Properties and Constructors
        /// <summary>
        /// Logging mechanism to be used by this object.
        /// </summary>
        protected ILogMessage Log { get; }

        /// <summary>
        /// Access to Platform specific data.
        /// </summary>
        protected IPlatformAccess PlatformAccess { get; }

        /// <summary>
        /// The IOM instrument.
        /// </summary>
        protected IInstrument Instrument { get; }

        /// <summary>
        /// The IOM Source.
        /// </summary>
        protected TIOMISource IOMSource { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SourceBase{TIOMISource}"/> class.
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="platformAccess">The platform access object.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomSource">The IOM Source.</param>
        protected SourceBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMISource iomSource)
          : base(disposeStack)
        {
            // The base methods read PlatformAccess, Instrument and IOMSource without null checks,
            // so a null argument is rejected here.
            this.PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            this.Instrument = instrument.ThrowWhenNull(nameof(instrument));
            this.IOMSource = iomSource.ThrowWhenNull(nameof(iomSource));

            // GetType() gives the concrete derived type, so log entries name the subclass rather
            // than this base class.
            this.Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        #endregion

        #region Implementation of ISource Interface
        /// <summary>
        /// Occurs when a High Voltage change has occurred.
        /// </summary>
        event EventHandler<EventArgs> ISource.HighVoltageChanged
        {
            // The private event is exposed only through the explicit ISource interface, so callers
            // must hold an ISource reference to subscribe.
            add => HighVoltageChanged += value;
            remove => HighVoltageChanged -= value;
        }

        /// <summary>
        /// Occurs when the High Voltage state has changed.
        /// </summary>
        event EventHandler<EventArgs> ISource.HighVoltageStateChanged
        {
            add => HighVoltageStateChanged += value;
            remove => HighVoltageStateChanged -= value;
        }

        /// <summary>
        /// Occurs when the source is in flashover recovery or not.
        /// </summary>
        event EventHandler<EventArgs> ISource.RecoveringFromFlashoverChanged
        {
            // The interface spells the name "Flashover" while the private event uses "FlashOver";
            // both refer to the same event.
            add => RecoveringFromFlashOverChanged += value;
            remove => RecoveringFromFlashOverChanged -= value;
        }

        /// <summary>
        /// Exposed as object so consumers of ISource need no reference to the IOMKernel source
        /// type.
        /// </summary>
        object ISource.IOMSource => IOMSource;

        /// <summary>
        /// Gets or sets the high voltage.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        double ISource.HighVoltage
        {
            // Every ISource member goes through COMUtils.Try with SourceException and the
            // interface member name, so low-level failures surface with a message naming the
            // member that failed.
            get => COMUtils.Try(() => { return HighVoltage; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.HighVoltage)); });
            // The setter is wrapped the same way, so a failed write reports ISource.HighVoltage
            // rather than a raw COM error.
            set => COMUtils.Try(() => HighVoltage = value, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.HighVoltage)); });
        }

        /// <summary>
        /// Gets the High Voltage state.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        HighVoltageState ISource.HVState
        {
            get => COMUtils.Try(() => { return HVState; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.HVState)); });
        }

        /// <summary>
        /// Gets a value indicating whether High Tension is enabled.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        bool ISource.IsHTEnabled
        {
            get => COMUtils.Try(() => { return IsHTEnabled; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.IsHTEnabled)); });
        }

        /// <summary>
        /// Gets the Last measured emission current.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        double ISource.LastMeasuredEmissionCurrent
        {
            get => COMUtils.Try(() => { return LastMeasuredEmissionCurrent; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.LastMeasuredEmissionCurrent)); });
        }

        /// <summary>
        /// Gets the Last measured High Voltage.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        double ISource.LastMeasuredHighVoltage
        {
            get => COMUtils.Try(() => { return LastMeasuredHighVoltage; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.LastMeasuredHighVoltage)); });
        }

        /// <summary>
        /// Gets the Conditioning state of the source.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        ConditioningState ISource.Conditioning
        {
            // Reads and writes of the conditioning state are wrapped separately, each reporting
            // under the Conditioning name.
            get => COMUtils.Try(() => { return Conditioning; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.Conditioning)); });
            set => COMUtils.Try(() => Conditioning = value, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.Conditioning)); });
        }

        /// <summary>
        /// Gets the Field Emission source.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        IFieldEmissionSource ISource.FieldEmissionSource
        {
            get => COMUtils.Try(() => { return FieldEmissionSource; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.FieldEmissionSource)); }); 
        }

        /// <summary>
        /// Gets the Type of the source.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        SourceType ISource.Type
        {
            get => COMUtils.Try(() => { return Type; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.Type)); }); 
        }

        /// <summary>
        /// Gets whether the source is emitting.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        bool ISource.Emission
        {
            get => COMUtils.Try(() => { return Emission; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.Emission)); });
            set => COMUtils.Try(() => Emission = value, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.Emission)); });
        }

        /// <summary>
        /// Gets a value indicating whether the source is in the flashover recovery state.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        bool ISource.IsRecoveringFromFlashover
        {
            get => COMUtils.Try(() => { return IsRecoveringFromFlashOver; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.IsRecoveringFromFlashover)); });
        }

        /// <summary>
        /// Gets the monochromator.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        IMonochromator ISource.Monochromator
        {
            get => COMUtils.Try(() => { return Monochromator; }, typeof(SourceException), delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.Monochromator)); });
        }

        /// <summary>
        /// Gets the High Voltage Range.
        /// </summary>
        /// <param name="minimum">The minimum value reference.</param>
        /// <param name="maximum">The maximum value reference.</param>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        void ISource.GetHighVoltageRange(out double minimum, out double maximum)
        {
            // Range retrieval is wrapped first; minimum and maximum are assigned only after it
            // succeeds, so on failure the exception leaves before either out value is used.
            var range = COMUtils.Try(GetHighVoltageRange,
                    typeof(SourceException),
                    delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.GetHighVoltageRange)); });

            // Unpacks the RangeData into the interface's out parameters.
            minimum = range.Minimum;
            maximum = range.Maximum;
        }

        /// <summary>
        /// Gets a list of high voltage values.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        double[] ISource.GetHighVoltageFixedValues()
        {
            return COMUtils.Try(GetHighVoltageFixedValues,
                    typeof(SourceException),
                    delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.GetHighVoltageFixedValues)); });
        }

        /// <summary>
        /// Gets a list of high voltage step sizes.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        double[] ISource.GetHighVoltageFixedFreeSteps()
        {
            return COMUtils.Try(GetHighVoltageFixedFreeSteps,
                    typeof(SourceException),
                    delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.GetHighVoltageFixedFreeSteps)); });
        }

        /// <summary>
        /// Turns off the High Voltage.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        void ISource.HighVoltageOff()
        {
            // Switching high voltage off reports failures under its own member name, distinct from
            // HighVoltageOn.
            COMUtils.Try(HighVoltageOff,
                    typeof(SourceException),
                    delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.HighVoltageOff)); });
        }

        /// <summary>
        /// Turns the High Voltage on.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        void ISource.HighVoltageOn()
        {
            COMUtils.Try(HighVoltageOn, 
                    typeof(SourceException), 
                    delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.HighVoltageOn)); });
        }

        /// <summary>
        /// Measures the High Voltage.
        /// </summary>
        /// <exception cref="RendarioSystemException">Thrown when any interface fails with a low level IOM exception.</exception>
        double ISource.MeasureHighVoltage()
        {
            // A measurement failure is reported under MeasureHighVoltage, separate from the
            // LastMeasuredHighVoltage property.
            return COMUtils.Try(MeasureHighVoltage,
                    typeof(SourceException),
                    delegate (Exception x) { return IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ISource.MeasureHighVoltage)); });
        }
        #endregion
    }
}
