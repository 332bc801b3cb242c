/*
 * Adapts a platform aperture-mechanism object of type TIOMIApertureMechanism to the
 * Omp.IApertureMechanism interface. Subclasses implement the protected abstract state, query and
 * command members. Every explicit interface property and method forwards to its protected
 * counterpart inside COMUtils.Try, which receives ApertureMechanismException as the exception type
 * and a message from IOM4.ErrorCodes.OverrideCOMMessage naming the member. The two interface
 * events are backed by private events that subclasses fire through the Raise helpers, which go
 * through PlatformAccess.EventDispatcher. WaitForState and WaitForIsAllowed let subclass commands
 * poll State or IsBlocked until a target is reached, throwing when the polling timeout expires.
 */
namespace TemApp.OneOmp.Base
{
    #region Using Directives

    using System.Collections.Generic;
    using TemApp.Core.Utilities.Extensions;
    using Omp = Rendario.Applications.Common.Omp.Interface;
    using Vector = Rendario.Applications.Common.Types.Vector;

    #endregion

    /// <summary>
    /// TIOMIApertureMechanism is a reference type, so the constructor can null-check it and
    /// subclasses can call into it through IOMApertureMechanism.
    /// </summary>
    public abstract class ApertureMechanismBase<TIOMIApertureMechanism>
        : Core.Utilities.Models.CacheableModel, Omp.IApertureMechanism
        where TIOMIApertureMechanism : class
    {
        #region Constructors

        protected ApertureMechanismBase(
            Core.Utilities.Interfaces.IDisposeStack disposeStack,
            Interfaces.IPlatformAccess platformAccess,
            Omp.IInstrument instrument,
            TIOMIApertureMechanism iomApertureMechanism)
            : base(disposeStack)
        {
            // The constructor order has no dependencies between these assignments; all three must
            // be non-null for the Raise and Wait helpers and subclasses to work.
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMApertureMechanism = iomApertureMechanism.ThrowWhenNull(nameof(iomApertureMechanism));
        }

        #endregion
        #region Omp.IApertureMechanism

        /// <summary>
        /// Interface subscribers are attached to the private event, so only this class can raise
        /// it, through RaiseSelectedApertureChanged.
        /// </summary>
        event System.EventHandler Omp.IApertureMechanism.SelectedApertureChanged
        {
            add => SelectedApertureChanged += value;
            remove => SelectedApertureChanged -= value;
        }

        event System.EventHandler<Omp.ApertureMechanismStateChangedEventArgs> Omp.IApertureMechanism.ApertureMechanismStateChanged
        {
            add => ApertureMechanismStateChanged += value;
            remove => ApertureMechanismStateChanged -= value;
        }

        Omp.ApertureMechanismId Omp.IApertureMechanism.Id =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => Id,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Id)));

        string Omp.IApertureMechanism.Name =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => Name,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Name)));

        Omp.ApertureMechanismType Omp.IApertureMechanism.Type =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => Type,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Type)));

        Omp.ApertureMechanismState Omp.IApertureMechanism.State =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => State,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(State)));

        bool Omp.IApertureMechanism.IsRetractable =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => IsRetractable,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(IsRetractable)));

        Vector Omp.IApertureMechanism.StripPosition =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => StripPosition,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(StripPosition)));

        /// <summary>
        /// The protected Apertures sequence is turned into the IList the interface needs by
        /// ToReadOnlyCopy inside the Try call, so faults raised while enumerating it are handled
        /// with the same exception type and message as the other members.
        /// </summary>
        IList<Omp.IAperture> Omp.IApertureMechanism.Apertures =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => Apertures.ToReadOnlyCopy<Omp.IAperture>(),
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Apertures)));

        Omp.IAperture Omp.IApertureMechanism.SelectedAperture =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => SelectedAperture,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(SelectedAperture)));

        int Omp.IApertureMechanism.CurrentPhasePlatePresetPosition =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => CurrentPhasePlatePresetPosition,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(CurrentPhasePlatePresetPosition)));

        /// <summary>
        /// Method groups are passed straight to Try for parameterless commands; SelectAperture
        /// needs a lambda to capture its argument.
        /// </summary>
        void Omp.IApertureMechanism.Disable() =>
            Core.Utilities.Extensions.COMUtils.Try(
                Disable,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Disable)));

        void Omp.IApertureMechanism.Enable() =>
            Core.Utilities.Extensions.COMUtils.Try(
                Enable,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Enable)));

        bool Omp.IApertureMechanism.IsBlocked =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => IsBlocked,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(IsBlocked)));

        void Omp.IApertureMechanism.Insert() =>
            Core.Utilities.Extensions.COMUtils.Try(
                Insert,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Insert)));

        void Omp.IApertureMechanism.Retract() =>
            Core.Utilities.Extensions.COMUtils.Try(
                Retract,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Retract)));

        void Omp.IApertureMechanism.SelectAperture(Omp.IAperture aperture) =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => SelectAperture(aperture),
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(SelectAperture)));

        void Omp.IApertureMechanism.SelectNextPhasePlatePresetPosition() =>
            Core.Utilities.Extensions.COMUtils.Try(
                SelectNextPhasePlatePresetPosition,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(SelectNextPhasePlatePresetPosition)));

        #endregion
        #region Private Events

        /// <summary>
        /// Backing fields for the explicit interface events; they are null until someone
        /// subscribes.
        /// </summary>
        private event System.EventHandler SelectedApertureChanged;

        private event System.EventHandler<Omp.ApertureMechanismStateChangedEventArgs> ApertureMechanismStateChanged;

        #endregion
        #region Methods

        /// <summary>
        /// The handler call is posted to the platform event dispatcher at Low priority instead of
        /// running inline. The null-conditional check runs when the posted delegate executes, so
        /// the subscribers present at that time receive the event.
        /// </summary>
        protected void RaiseSelectedApertureChanged() =>
            PlatformAccess.EventDispatcher.Post(
                () => SelectedApertureChanged?.Invoke(this, System.EventArgs.Empty),
                Core.Utilities.Dispatchers.DispatcherPriority.Low);

        /// <summary>
        /// The mechanism id and state are captured by the lambda when posted, so the event
        /// arguments carry the values passed here even if the mechanism changes before the
        /// dispatcher runs the delegate.
        /// </summary>
        protected void RaiseApertureMechanismStateChanged(
            Omp.ApertureMechanismId mechanismId,
            Omp.ApertureMechanismState state) =>
            PlatformAccess.EventDispatcher.Post(
                () => ApertureMechanismStateChanged?.Invoke(
                    this, new Omp.ApertureMechanismStateChangedEventArgs
                    {
                        MechanismId = mechanismId,
                        State = state
                    }),
                Core.Utilities.Dispatchers.DispatcherPriority.Low);

        /// <summary>
        /// Polls the protected State member, not the interface wrapper, passing this as the retry
        /// target. RetryUntil gets the predicate, the timeout and the poll interval from Constants.
        /// A false result means the state was not reached in time, which is turned into an
        /// ApertureMechanismException naming the expected state.
        /// </summary>
        protected void WaitForState(Omp.ApertureMechanismState state)
        {
            if (!Core.Utilities.Tasks.Retry.RetryUntil(
                    this,
                    x => x.State == state,
                    Constants.ApertureMechanismPollingTimeout,
                    pollInterval: Constants.ApertureMechanismPollingInterval))
            {
                throw new Omp.ApertureMechanismException($"Did not get expected state for aperture '{state}'.");
            }
        }

        /// <summary>
        /// Same polling pattern as WaitForState, but the condition is IsBlocked turning false. A
        /// mechanism that stays blocked for the whole timeout causes an ApertureMechanismException.
        /// </summary>
        protected void WaitForIsAllowed()
        {
            if (!Core.Utilities.Tasks.Retry.RetryUntil(
                    this,
                    x => !x.IsBlocked,
                    Constants.ApertureMechanismPollingTimeout,
                    pollInterval: Constants.ApertureMechanismPollingInterval))
            {
                throw new Omp.ApertureMechanismException(
                    $"The requested aperture move is currently not allowed because of safety reasons.");
            }
        }

        #endregion
        #region Abstract Members

        protected abstract Omp.ApertureMechanismId Id { get; }

        protected abstract string Name { get; }

        protected abstract Omp.ApertureMechanismType Type { get; }

        /// <summary>
        /// Read directly by WaitForState during polling, so implementations should return the live
        /// state on each call.
        /// </summary>
        protected abstract Omp.ApertureMechanismState State { get; }

        protected abstract bool IsRetractable { get; }

        protected abstract Vector StripPosition { get; }

        /// <summary>
        /// May be any sequence; the interface getter converts it to a list on each access.
        /// </summary>
        protected abstract IEnumerable<Omp.IAperture> Apertures { get; }

        protected abstract Omp.IAperture SelectedAperture { get; }

        protected abstract int CurrentPhasePlatePresetPosition { get; }

        protected abstract void Disable();

        protected abstract void Enable();

        /// <summary>
        /// Polled by WaitForIsAllowed; a value of true holds the wait until it clears or the
        /// timeout expires.
        /// </summary>
        protected abstract bool IsBlocked { get; }

        protected abstract void Insert();

        protected abstract void Retract();

        protected abstract void SelectAperture(Omp.IAperture aperture);

        protected abstract void SelectNextPhasePlatePresetPosition();

        #endregion
        #region Properties

        /// <summary>
        /// Supplies the EventDispatcher the Raise helpers post through, as well as whatever
        /// platform access subclasses need.
        /// </summary>
        protected Interfaces.IPlatformAccess PlatformAccess { get; }

        protected Omp.IInstrument Instrument { get; }

        /// <summary>
        /// The wrapped platform object, typed by the generic parameter so subclasses can call into
        /// it without casts.
        /// </summary>
        protected TIOMIApertureMechanism IOMApertureMechanism { get; }

        #endregion
    }
}
