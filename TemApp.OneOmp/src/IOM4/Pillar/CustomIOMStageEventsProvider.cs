/*
 * Wraps a COM stage object's event connection point and re-raises its stage events as .NET events.
 * The constructor finds the stage's connection point for IStageEvents, registers this object as
 * the sink and keeps the returned cookie. Disposal unregisters with that cookie and releases the
 * connection point. Incoming callbacks are forwarded to subscribers, and position callbacks are
 * copied into a fresh object so the incoming COM instance can be released at once.
 */
#region

using System;
using System.Runtime.InteropServices.ComTypes;
using IomStageRCW;

using TemApp.Core.Utilities.Dispose;
using IConnectionPoint = System.Runtime.InteropServices.ComTypes.IConnectionPoint;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;

#endregion

namespace TemApp.OneOmp.IOM4.Pillar
{
    /// <summary>
    ///     This class wraps the IOMStageEventsProvider so that it is simpler and safer to consume.
    ///     It encapsulates: type casting, reference cleanup (no leaks), connection / disconnection of sink
    /// </summary>
    public sealed class CustomIOMStageEventsProvider : DisposableObjectBase, IStageEvents_Event, IStageEvents
    {
        #region Private Properties

        /// <summary>
        /// Factory for the position objects handed to PositionChanged subscribers. It is static and
        /// settable, so replacing it affects every instance.
        /// </summary>
        public static Func<StagePosition> CreateIOMStagePosition { get; set; } = () => new StagePositionClass();

        private IStage IOMStage { get; }
        private IConnectionPoint ConnectionPoint { get; set; }

        /// <summary>
        /// Registration token returned by Advise. Unadvise needs this same value to detach the
        /// sink.
        /// </summary>
        private int Cookie { get; set; }

        #endregion

        #region Constructors and finalizer

        public CustomIOMStageEventsProvider(IDisposeStack disposeStack, IStage iomStage) : base(disposeStack)
        {
            IOMStage = iomStage;
            // Connecting in the constructor means that a stage without a connection point
            // container or an IStageEvents connection point makes construction throw.
            Connect();
        }

        #endregion

        #region IDisposable Support

        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }
            if (disposing)
            {
                // The sink is detached only when disposing is true.
                Disconnect();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void Connect()
        {
            var connectionPointContainer = IOMStage.As<IConnectionPointContainer>().ThrowWhenNull(nameof(IConnectionPointContainer));
            var stageEvents = typeof(IStageEvents).GUID;
            // The GUID of the IStageEvents interface selects which of the stage's connection
            // points to use.
            connectionPointContainer.FindConnectionPoint(ref stageEvents, out var connectionPoint);
            ConnectionPoint = connectionPoint.ThrowWhenNull(nameof(IConnectionPoint));
            ConnectionPoint.Advise(this, out int cookie);
            Cookie = cookie;
        }

        private void Disconnect()
        {
            // The field is cleared below, so this guard makes a second disconnect a no-op.
            if (ConnectionPoint is null)
            {
                return;
            }
            ConnectionPoint.Unadvise(Cookie);
            ConnectionPoint.ReleaseCOMInstance();
            ConnectionPoint = null;
        }

        #endregion

        #region Implementation of IStageEvents_Event

        public event IStageEvents_StateChangedEventHandler StateChanged;
        public event IStageEvents_PositionChangedEventHandler PositionChanged;
        public event IStageEvents_HolderDetectedEventHandler HolderDetected;
        public event IStageEvents_CableDetectedEventHandler CableDetected;
        public event IStageEvents_SelectHolderEventHandler SelectHolder;
        public event IStageEvents_SelectedHolderChangedEventHandler SelectedHolderChanged;
        public event IStageEvents_RemoveHolderEventHandler RemoveHolder;
        public event IStageEvents_ConnectCableEventHandler ConnectCable;

        void IStageEvents.StateChanged(enStageState value)
        {
            StateChanged?.Invoke(value);
        }

        void IStageEvents.PositionChanged(StagePosition position)
        {
            // With no subscribers, the incoming COM position is released straight away and no copy
            // is made.
            if (PositionChanged is null)
            {
                position.ReleaseCOMInstance();
                return;
            }
            // Copies x, y, z, a and b into a new object and releases the original, so subscribers
            // never hold the COM instance passed to this callback.
            var iomPosition = CreateIOMStagePosition();
            iomPosition.x = position.x;
            iomPosition.y = position.y;
            iomPosition.z = position.z;
            iomPosition.a = position.a;
            iomPosition.b = position.b;
            position.ReleaseCOMInstance();
            PositionChanged?.Invoke(iomPosition);
        }

        void IStageEvents.HolderDetected(bool value)
        {
            HolderDetected?.Invoke(value);
        }

        void IStageEvents.CableDetected(bool value)
        {
            CableDetected?.Invoke(value);
        }

        void IStageEvents.SelectHolder(bool value)
        {
            SelectHolder?.Invoke(value);
        }

        void IStageEvents.SelectedHolderChanged(string name)
        {
            SelectedHolderChanged?.Invoke(name);
        }

        void IStageEvents.RemoveHolder()
        {
            RemoveHolder?.Invoke();
        }

        void IStageEvents.ConnectCable()
        {
            ConnectCable?.Invoke();
        }

        #endregion
    }
}
