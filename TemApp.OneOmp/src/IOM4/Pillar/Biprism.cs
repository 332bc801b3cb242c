using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface.Types;
using IomOpticsRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using Rendario.Applications.Common.Omp.Interface;
using IBiprism = IomOpticsRCW.IBiprism;

namespace TemApp.OneOmp.IOM4.Pillar
{
    /// <summary>
    /// Adapter class to map IBiprism interface to IOM interface (Pillar Specific).
    /// </summary>
    public class Biprism : BiprismBase
    {
        /// <summary>
        /// Gets the IOM Biprism interface.
        /// </summary>
        private IBiprism IOMBiprism { get; }

        /// <summary>
        /// Gets the IOM Biprism rotation interface.
        /// </summary>
        private IBiprismRotation IOMBiprismRotation
        {
            get
            {
                // The rotation interface is queried on every access and throws when the hardware
                // biprism lacks it. Rotation members therefore fail at call time, not at
                // construction.
                return IOMBiprism.As<IBiprismRotation>().ThrowWhenNull(nameof(IOMBiprismRotation));
            }
        }

        /// <summary>
        /// Gets the IOM Biprism voltage interface.
        /// </summary>
        private IBiprismVoltage IOMBiprismVoltage
        {
            get
            {
                // Same rule for voltage: absence is only detected when a voltage member is used.
                return IOMBiprism.As<IBiprismVoltage>().ThrowWhenNull(nameof(IOMBiprismVoltage));
            }
        }

        /// <summary>
        /// Gets the IOM Biprism service interface.
        /// </summary>
        private IBiprismService IOMBiprismService
        {
            get
            {
                // Enable and Recover both depend on this service interface being present.
                return IOMBiprism.As<IBiprismService>().ThrowWhenNull(nameof(IOMBiprismService));
            }
        }

        /// <summary>
        /// Construction.
        /// </summary>
        /// <param name="disposableStack">Dispose Stack.</param>
        /// <param name="platformAccess">Platform Access.</param>
        /// <param name="iomBiprism">IOM Biprism interface.</param>
        public Biprism(IDisposeStack disposableStack, IPlatformAccess platformAccess, IBiprism iomBiprism)
            : base(disposableStack, platformAccess)
        {
            // Must be set before SubscribeToEvents, which casts this object to its event
            // interface.
            IOMBiprism = iomBiprism;
            // Subscribing in the constructor ensures state events are forwarded from creation. The
            // event interface is required, so construction throws if it is missing.
            SubscribeToEvents();
        }

        /// <summary>
        /// Enable the Biprism.
        /// </summary>
        /// <param name="value">True to enable, false to disable.</param>
        protected override void Enable(bool value)
        {
            IOMBiprismService.Enable(value);
        }

        /// <summary>
        /// Returns if the biprism has a rotation motor.
        /// </summary>
        protected override bool IsMotorizedRotationAvailable
        {
            get
            {
                return IOMBiprism.IsMotorizedRotationAvailable;
            }
        }

        /// <summary>
        /// Recovers the biprism.
        /// </summary>
        protected override void Recover()
        {
            IOMBiprismService.Recover();
        }

        /// <summary>
        /// Returns the biprism state.
        /// </summary>
        protected override BiprismState State => IOMBiprism.State.ToOmpBiprismState();

        /// <summary>
        /// Gets the Biprism Rotation state.
        /// </summary>
        protected override BiprismRotationState RotationState => IOMBiprismRotation.RotationState.ToOmpBiprismRotationState();

        /// <summary>
        /// Rotation of the biprism.
        /// </summary>
        protected override double Angle
        {
            get
            {
                return IOMBiprismRotation.Angle;
            }
            set
            {
                // Setting the angle issues a command through SetAngle; reading Angle right
                // afterwards may still return the previous value while the rotation state reports
                // progress.
                IOMBiprismRotation.SetAngle(value);
            }
        }

        /// <summary>
        /// Returns the rotation range of the biprism.
        /// </summary>
        protected override Rendario.Applications.Common.Types.RangeData<double> AngleRange => 
            CacheProperty(() => new Rendario.Applications.Common.Types.RangeData<double>(IOMBiprismRotation.MinAngle, IOMBiprismRotation.MaxAngle));

        /// <summary>
        /// Returns the voltage state of the biprism.
        /// </summary>
        protected override BiprismVoltageState VoltageState => IOMBiprismVoltage.VoltageState.ToOmpBiprismVoltageState();

        /// <summary>
        /// Biprism voltage.
        /// </summary>
        protected override double Voltage
        {
            get
            {
                return IOMBiprismVoltage.Voltage;
            }
            set
            {
                // The voltage is sent as a command; progress is reported through VoltageState and
                // its change events.
                IOMBiprismVoltage.SetVoltage(value);
            }
        }

        /// <summary>
        /// Biprism voltage range.
        /// </summary>
        protected override Rendario.Applications.Common.Types.RangeData<double> VoltageRange =>
            CacheProperty(() => new Rendario.Applications.Common.Types.RangeData<double>(IOMBiprismVoltage.MinVoltage, IOMBiprismVoltage.MaxVoltage));

        /// <summary>
        /// Cancels the rotation.
        /// </summary>
        protected override void CancelRotation()
        {
            IOMBiprismRotation.CancelRotation();
        }

        /// <summary>
        /// Subscribe to Events.
        /// </summary>
        private void SubscribeToEvents()
        {
            var iomBiprismEvents = IOMBiprism.As<IBiprismEvents_Event>().ThrowWhenNull("IOMIBiprismEvents");
            // Each handler pair is pushed separately, so disposal detaches all three
            // subscriptions, in reverse order of attachment.
            DisposeStack.Push(iomBiprismEvents.Associate(o => o.BiprismStateChanged += OnBiprismStateChanged, o => o.BiprismStateChanged -= OnBiprismStateChanged));
            DisposeStack.Push(iomBiprismEvents.Associate(o => o.BiprismRotationStateChanged += OnBiprismRotationStateChanged, o => o.BiprismRotationStateChanged -= OnBiprismRotationStateChanged));
            DisposeStack.Push(iomBiprismEvents.Associate(o => o.BiprismVoltageStateChanged += OnBiprismVoltageStateChanged, o => o.BiprismVoltageStateChanged -= OnBiprismVoltageStateChanged));
        }

        /// <summary>
        /// Raise OnBiprismStateChanged event.
        /// </summary>
        /// <param name="state">State of the 'bi'prism.</param>
        private void OnBiprismStateChanged(enBiprismState state)
        {
            RaiseBiprismStateChanged(state.ToOmpBiprismState());
        }

        /// <summary>
        /// Raise OnBiprismRotationStateChanged event.
        /// </summary>
        /// <param name="state">Rotation State of the 'bi'prism.</param>
        private void OnBiprismRotationStateChanged(enBiprismRotationState state)
        {
            RaiseBiprismRotationStateChanged(state.ToOmpBiprismRotationState());
        }

        /// <summary>
        /// Raise OnBiprismVoltageStateChanged event.
        /// </summary>
        /// <param name="state">Voltage State of the 'bi'prism.</param>
        private void OnBiprismVoltageStateChanged(enBiprismVoltageState state)
        {
            RaiseBiprismVoltageStateChanged(state.ToOmpBiprismVoltageState());
        }
    }
}
