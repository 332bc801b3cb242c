/*
 * Adapts a biprism implementation to IBiprism. Subclasses supply enabling, recovery, rotation
 * angle, voltage, their ranges and states, and cancelling a rotation, all through protected
 * abstract members. Each explicit interface member forwards to one of them through COMUtils.Try
 * with BiprismException and an OverrideCOMMessage callback that names the member. Change
 * notifications for state, rotation and voltage live in private events. Interface subscribers
 * attach through explicit add and remove accessors, and subclasses fire the events through the
 * Raise methods, which hand the invocation to PlatformAccess.EventDispatcher.Post rather than
 * calling handlers on the spot.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Exceptions;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    public abstract class BiprismBase : CacheableModel, IBiprism
    {
        #region Events
        /// <summary>
        /// These backing events are private, so only this class invokes them. Subclasses reach them
        /// only through the Raise methods, and outside code only through IBiprism.
        /// </summary>
        private event EventHandler<BiprismState> BiprismStateChanged;
        private event EventHandler<BiprismRotationState> BiprismRotationStateChanged;
        private event EventHandler<BiprismVoltageState> BiprismVoltageStateChanged;

        #endregion
        #region Properties

        protected TemApp.OneOmp.Interfaces.IPlatformAccess PlatformAccess { get; }

        #endregion
        #region Methods

        /// <summary>
        /// The null check runs inside the posted delegate, so it sees the handlers attached when
        /// the dispatcher runs the delegate, not those attached when Raise was called. If no
        /// handler is attached, the post still happens but nothing is invoked. The sender is this
        /// instance, and the state argument is captured when Raise is called.
        /// </summary>
        protected void RaiseBiprismStateChanged(BiprismState state) =>
            PlatformAccess.EventDispatcher.Post(() => BiprismStateChanged?.Invoke(this, state), DispatcherPriority.Normal);

        protected void RaiseBiprismRotationStateChanged(BiprismRotationState state) =>
            PlatformAccess.EventDispatcher.Post(() => BiprismRotationStateChanged?.Invoke(this, state), DispatcherPriority.Normal);

        protected void RaiseBiprismVoltageStateChanged(BiprismVoltageState state) =>
            PlatformAccess.EventDispatcher.Post(() => BiprismVoltageStateChanged?.Invoke(this, state), DispatcherPriority.Normal);

        protected abstract void Enable(bool value);
        #endregion

        #region Access

        protected abstract bool IsMotorizedRotationAvailable { get; }
        protected abstract void Recover();
        protected abstract BiprismState State { get; }
        protected abstract BiprismRotationState RotationState { get; }
        /// <summary>
        /// Angle and Voltage are the only writable hooks. AngleRange and VoltageRange are separate
        /// reads, and nothing in this class checks a written value against them before passing it
        /// on.
        /// </summary>
        protected abstract double Angle { get; set; }
        protected abstract RangeData<double> AngleRange { get; }
        protected abstract BiprismVoltageState VoltageState { get; }
        protected abstract double Voltage { get; set; }
        protected abstract RangeData<double> VoltageRange { get; }

        protected abstract void CancelRotation();

        #endregion

        #region Setup / Teardown

        /// <summary>
        /// Only platformAccess is checked and stored. The Raise methods depend on it, and it is set
        /// before any derived constructor body runs, so a subclass can raise events from its own
        /// constructor.
        /// </summary>
        protected BiprismBase(IDisposeStack disposableStack,
            TemApp.OneOmp.Interfaces.IPlatformAccess platformAccess) : base(disposableStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
        }

        #endregion
        #region IBiprism
        void IBiprism.Enable(bool value) =>
            COMUtils.Try(() => Enable(value), typeof(BiprismException), ex => ex.OverrideCOMMessage(nameof(IBiprism.Enable)));

        /// <summary>
        /// The accessors forward to the private event using ordinary delegate combination. Adding
        /// the same handler twice registers it twice, and it then runs twice per raise. Removing a
        /// handler that was never added changes nothing.
        /// </summary>
        event EventHandler<BiprismState> IBiprism.BiprismStateChanged
        {
            add
            {
                BiprismStateChanged += value;
            }
            remove
            {
                BiprismStateChanged -= value;
            }
        }

        event EventHandler<BiprismRotationState> IBiprism.BiprismRotationStateChanged
        {
            add
            {
                BiprismRotationStateChanged += value;
            }
            remove
            {
                BiprismRotationStateChanged -= value;
            }
        }

        event EventHandler<BiprismVoltageState> IBiprism.BiprismVoltageStateChanged
        {
            add
            {
                BiprismVoltageStateChanged += value;
            }
            remove
            {
                BiprismVoltageStateChanged -= value;
            }
        }

        bool IBiprism.IsMotorizedRotationAvailable =>
            COMUtils.Try(() => IsMotorizedRotationAvailable, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.IsMotorizedRotationAvailable)));

        /// <summary>
        /// Recover and CancelRotation are passed as method groups. The other members use lambdas
        /// because they read or assign a property or pass along Enable's argument.
        /// </summary>
        void IBiprism.Recover() =>
           COMUtils.Try(Recover, typeof(BiprismException),
               ex => ex.OverrideCOMMessage(nameof(IBiprism.Recover)));

        BiprismState IBiprism.State =>
            COMUtils.Try(() => State, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.State)));

        BiprismRotationState IBiprism.RotationState =>
            COMUtils.Try(() => RotationState, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.RotationState)));

        /// <summary>
        /// Both accessors pass the name Angle to OverrideCOMMessage. The assigned value goes to the
        /// subclass unchanged.
        /// </summary>
        double IBiprism.Angle
        {
            get => COMUtils.Try(() => Angle, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.Angle)));

            set => COMUtils.Try(() => Angle = value, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.Angle)));
        }

        RangeData<double> IBiprism.AngleRange =>
            COMUtils.Try(() => AngleRange, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.AngleRange)));


        BiprismVoltageState IBiprism.VoltageState =>
            COMUtils.Try(() => VoltageState, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.VoltageState)));


        /// <summary>
        /// As with Angle, the read and the write of Voltage report the same member name, and the
        /// value is not checked against VoltageRange here.
        /// </summary>
        double IBiprism.Voltage
        {
            get => COMUtils.Try(() => Voltage, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.Voltage)));

            set => COMUtils.Try(() => Voltage = value, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.Voltage)));
        }

        RangeData<double> IBiprism.VoltageRange =>
            COMUtils.Try(() => VoltageRange, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.VoltageRange)));

        void IBiprism.CancelRotation() =>
            COMUtils.Try(CancelRotation, typeof(BiprismException),
                ex => ex.OverrideCOMMessage(nameof(IBiprism.CancelRotation)));
        #endregion
    }
}
