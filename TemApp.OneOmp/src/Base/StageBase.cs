/*
 * Base class for stage adapters that wrap a TIOMIStage hardware object and expose it through
 * IStage. Every explicit interface property and method forwards to a protected abstract
 * counterpart inside COMUtils.Try, which is given StageException and a message tagged with the
 * member name. The move and start-jogging calls also pass a handler that reports unexpected errors
 * as UEC notifications, and the moves are wrapped in a diagnostics activity. Subclasses report
 * back through RaiseStateChanged, RaisePositionChanged and RaiseMoveFinished. They can use
 * WaitForStageReady to poll State until it becomes Ready.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.SharedObjects;
using System;
using System.Diagnostics;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Events;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Formatters;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Observability;

namespace TemApp.OneOmp.Base
{
    public abstract class StageBase<TIOMIStage> : CacheableModel, IStage
        where TIOMIStage : class
    {
        /// <summary>
        /// StateChanged and MoveFinished are plain private events raised by posting to the
        /// dispatcher, while PositionChanged uses the Event&lt;StagePosition&gt; wrapper below and
        /// the dispatcher's Raise.
        /// </summary>
        private event EventHandler<Rendario.EventArgs<StageState>> StateChanged;

        private event EventHandler<Rendario.EventArgs<DateTime>> MoveFinished;

        event EventHandler<Rendario.EventArgs<StageState>> IStage.StateChanged { add => StateChanged += value; remove => StateChanged -= value; }

        event EventHandler<Rendario.EventArgs<StagePosition>> IStage.PositionChanged
        {
            add => PositionChanged.Add(value);
            remove => PositionChanged.Remove(value);
        }

        event EventHandler<Rendario.EventArgs<DateTime>> IStage.MoveFinished { add => MoveFinished += value; remove => MoveFinished -= value; }

        /// <summary>
        /// Hides the base class Log with this logging type; it is set once in the constructor.
        /// </summary>
        new protected Rendario.Applications.Common.Logging.ILogMessage Log { get; set; }

        protected IInstrument Instrument { get; }

        protected IPlatformAccess PlatformAccess { get; }

        /// <summary>
        /// Initialized from its own name string; interface subscribers are added to and removed
        /// from this object rather than from a plain delegate field.
        /// </summary>
        protected Event<StagePosition> PositionChanged { get; } = nameof(PositionChanged);

        protected TIOMIStage IOMStage { get; }

        StageState IStage.State => COMUtils.Try(() => State, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(State)));

        StagePosition IStage.Position => COMUtils.Try(() => Position, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(Position)));

        double IStage.MeasurementReadoutInterval => COMUtils.Try(() => MeasurementReadoutInterval, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(MeasurementReadoutInterval)));

        double IStage.KeepAwayDistance => COMUtils.Try(() => KeepAwayDistance, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(KeepAwayDistance)));

        /// <summary>
        /// The error message names the interface member StageFOV, while the value comes from the
        /// differently cased StageFov property.
        /// </summary>
        double IStage.StageFOV => COMUtils.Try(() => StageFov, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(IStage.StageFOV)));

        IPiezoStage IStage.PiezoStage => COMUtils.Try(() => PiezoStage, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(PiezoStage)));

        ISpecimenHolderLoading IStage.SpecimenHolderLoading => COMUtils.Try(() => SpecimenHolderLoading, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(SpecimenHolderLoading)));

        // Methods
        StagePosition IStage.MeasurePosition() => COMUtils.Try(() => MeasurePosition(), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(MeasurePosition)));

        RangeData<double> IStage.GetAxesLimits(StageAxisMask axisMask) => COMUtils.Try(() => GetAxesLimits(axisMask), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(GetAxesLimits)));

        void IStage.Enable() => COMUtils.Try(() => Enable(), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(Enable)));

        void IStage.Disable() => COMUtils.Try(() => Disable(), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(Disable)));

        /// <summary>
        /// The activity is disposed only after COMUtils.Try returns or throws, so the span covers
        /// the move and its error handling; activity may be null, hence the null-conditional tag
        /// call.
        /// </summary>
        void IStage.Move(StagePosition newPos, bool isRelative, StageAxisMask movementMask)
        {
            using (var activity = DiagnosticsConfig.StartActivity("Stage move"))
            {
                activity?.SetStageMoveTags(isRelative, movementMask);
                COMUtils.Try(() => Move(newPos, isRelative, movementMask), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(Move)),
                    handleCOMException: HandleMoveStageException);
            }
        }

        void IStage.Move(StagePosition newPos, StageAxisMask movementMask, double speed)
        {
            using (var activity = DiagnosticsConfig.StartActivity("Stage move"))
            {
                // This overload tags the mask and speed instead of the relative flag.
                activity?.SetStageMoveTags(movementMask, speed);
                COMUtils.Try(() => Move(newPos, movementMask, speed), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(Move)),
                    handleCOMException: HandleMoveStageException);
            }
        }

        /// <summary>
        /// Same pattern as Move, but under a separate activity name, calling SafeMove, and using
        /// the same move exception handler.
        /// </summary>
        void IStage.SafeMove(StagePosition newPos, bool isRelative, StageAxisMask movementMask)
        {
            using (var activity = DiagnosticsConfig.StartActivity("Stage safe move"))
            {
                activity?.SetStageMoveTags(isRelative, movementMask);
                COMUtils.Try(() => SafeMove(newPos, isRelative, movementMask), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(SafeMove)),
                    handleCOMException: HandleMoveStageException);
            }
        }

        /// <summary>
        /// Jogging failures use their own handler, which posts a notification without the
        /// out-of-range check done for moves.
        /// </summary>
        void IStage.StartJogging(StageAxisMask axisToJog, double speed) => COMUtils.Try(() => StartJogging(axisToJog, speed), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(StartJogging)),
            handleCOMException: HandleStartJoggingException);

        /// <summary>
        /// Stopping jogging and both alpha wobbler calls pass no COM exception handler, so this
        /// class posts no UEC notification for them.
        /// </summary>
        void IStage.StopJogging(StageAxisMask axisThatIsJogging) => COMUtils.Try(() => StopJogging(axisThatIsJogging), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(StopJogging)));
        void IStage.StartAlphaWobbler(double amplitude) => COMUtils.Try(() => StartAlphaWobbler(amplitude), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(StartAlphaWobbler)));
        void IStage.StopAlphaWobbler() => COMUtils.Try(() => StopAlphaWobbler(), typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(StopAlphaWobbler)));

        protected abstract StageState State { get; }
        protected abstract StagePosition Position { get; }
        protected abstract double MeasurementReadoutInterval { get; }
        protected abstract double KeepAwayDistance { get; }
        protected abstract double StageFov { get; }
        protected abstract IPiezoStage PiezoStage { get; }
        protected abstract ISpecimenHolderLoading SpecimenHolderLoading { get; }

        protected StageBase(IDisposeStack disposeStack, IInstrument instrument, IPlatformAccess platformAccess, TIOMIStage iomStage)
            : base(disposeStack)
        {
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            IOMStage = iomStage.ThrowWhenNull(nameof(iomStage));

            // GetType() gives the concrete subclass, so log entries carry the derived type rather
            // than StageBase.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        /// <summary>
        /// Used for current polling behavior of the stage state.
        /// </summary>
        protected virtual void WaitForStageReady()
        {
            // The timer covers the whole wait and is stopped before either the ready or the
            // failure message is built, so the reported time excludes logging.
            var duration = Stopwatch.StartNew();
            // Set after the first not-Ready poll so the "ready after" message appears only when a
            // wait actually happened. For example, Ready on the first poll logs nothing, while two
            // non-Ready states followed by Ready log two not-ready warnings and one ready message.
            bool waitingLogged = false;

            // The predicate reads State through the subclass override via x, which is this
            // instance; the timeout and interval come from Constants.
            bool success = Retry.RetryUntil(this, x =>
            {
                StageState state = x.State;
                bool ready = state == StageState.Ready;
                if (ready)
                {
                    duration.Stop();
                    if (waitingLogged)
                    {
                        Log.Developer2.Warning(nameof(WaitForStageReady), $"Stage ready after {TimeSpanFormatter.Format(duration.Elapsed)}.");
                    }
                    return true;
                }

                // Logged at warning level on each not-Ready poll, so long waits produce many
                // entries.
                Log.Developer2.Warning(nameof(WaitForStageReady), $"Stage is not ready ({state}). Waiting for Ready state.");
                waitingLogged = true;
                return false;
            }, Constants.StageReadyTimeout, Constants.StageReadyInterval);

            // When polling ends without Ready, the elapsed time is logged and a StageMoveException
            // is thrown, so callers get an exception rather than a false result.
            if (!success)
            {
                duration.Stop();
                string errorMessage = $"Stage not ready after {TimeSpanFormatter.Format(duration.Elapsed)}.";
                Log.Developer2.Warning(nameof(WaitForStageReady), errorMessage);
                throw new Rendario.Applications.Common.Omp.Interface.StageMoveException(errorMessage);
            }
        }

        /// <summary>
        /// Throws a StageException for the invalid-argument HRESULT, so that case never returns;
        /// any other exception is posted as an unexpected-error notification and false is returned.
        /// </summary>
        protected virtual bool HandleMoveStageException(System.Exception exception)
        {
            // E_INVALIDARG
            if (exception.HResult == -2147024809)
                throw new StageException("Stage position is out of range.");

            PostUecNotification(
                Rendario.Uec.NotificationContextTEMAPPCOMMON.DevInstances.RENDARIO_Co_Tem,
                Rendario.Uec.NotificationContextTEMAPPCOMMON.DevErrorCodes.Unexpected,
                exception);

            return false;
        }

        /// <summary>
        /// Unlike HandleMoveStageException, this handler has no special case: every exception is
        /// posted and false is returned.
        /// </summary>
        protected virtual bool HandleStartJoggingException(System.Exception exception)
        {
            PostUecNotification(
                Rendario.Uec.NotificationContextTEMAPPCOMMON.DevInstances.RENDARIO_Co_Tem,
                Rendario.Uec.NotificationContextTEMAPPCOMMON.DevErrorCodes.Unexpected,
                exception);

            return false;
        }

        /// <summary>
        /// Sends the exception's full ToString text, which includes type, message and stack trace,
        /// with the given instance and error code; both handlers pass the same pair.
        /// </summary>
        protected virtual void PostUecNotification(Rendario.Uec.NotificationContextTEMAPPCOMMON.DevInstances devInstance, Rendario.Uec.NotificationContextTEMAPPCOMMON.DevErrorCodes errorCode, System.Exception exception)
        {
            PlatformAccess.UECNotifications.PostNotification(devInstance, errorCode, exception.ToString());
        }

        /// <summary>
        /// Posted like the other raises: the state value is captured now, but the subscriber list
        /// is read when the dispatcher runs the lambda.
        /// </summary>
        protected void RaiseStateChanged(Rendario.Applications.Common.Omp.Interface.StageState stageState)
        {
            PlatformAccess.EventDispatcher.Post(() =>
            {
                StateChanged?.Invoke(this, new Rendario.EventArgs<StageState>(stageState));
            });
        }

        protected void RaisePositionChanged(StagePosition stagePosition)
        {
            // Unlike the other raises, this one goes through the dispatcher's Raise with the Event
            // wrapper rather than Post.
            PlatformAccess.EventDispatcher.Raise(PositionChanged, stagePosition);
        }

        /// <summary>
        /// The timestamp comes from the caller; no clock is read here.
        /// </summary>
        protected void RaiseMoveFinished(DateTime timestamp)
        {
            PlatformAccess.EventDispatcher.Post(() =>
            {
                MoveFinished?.Invoke(this, new Rendario.EventArgs<DateTime>(timestamp));
            });
        }

        // Methods
        protected abstract StagePosition MeasurePosition();

        protected abstract RangeData<double> GetAxesLimits(StageAxisMask axisMask);

        protected abstract void Enable();

        protected abstract void Disable();

        protected abstract void Move(StagePosition newPos, bool isRelative, StageAxisMask movementMask);

        protected abstract void Move(StagePosition newPos, StageAxisMask movementMask, double speed);

        protected abstract void SafeMove(StagePosition newPos, bool isRelative, StageAxisMask movementMask);

        protected abstract void StartJogging(StageAxisMask axisToJog, double speed);

        protected abstract void StopJogging(StageAxisMask axisThatIsJogging);

        protected abstract void StartAlphaWobbler(double amplitude);

        protected abstract void StopAlphaWobbler();
    }
}
