/*
 * Adapts a COM vacuum object for the sample-loading layer: it maps COM states to interface enums,
 * runs the column valves and airlock pump, and brings the vacuum to Ready. Optional parts are
 * checked before use: a missing holder-insertion airlock pump or buffer cycle makes the matching
 * members throw. The same checks decide at construction which event subscriptions are made. Buffer
 * cycles, gauges and the cold-trap dewar are built once through CacheProperty. Each event
 * subscription is pushed onto DisposeStack so it is released with the owner.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.IOM4.Vacuum;

namespace TemApp.OneOmp.IOM4.SampleLoading
{
    /// <summary>
    /// Acts as the COM wrapper for IOM Vacuum
    /// </summary>
    public class Vacuum : VacuumBase<RenleFen.IVacuum2>
    {
        private const string TMPNotAvailable = "Airlock TMP not available in this configuration.";
        private const string BufferCycleNotSupported = "Buffer Cycle is not supported on this configuration.";
        private const string ColumnChamberName = "Column";
        private const string ColumnProjectionChamberName = "ColumnProjection";
        /// <summary>
        /// Evaluated lazily: it throws only when the vacuum's cold-trap dewar does not expose the
        /// level-dewar interface, and it is read only when ColdTrap is first built.
        /// </summary>
        private RenleFen.ILevelDewar IOMColdTrapDewar => IOMVacuum.ColdTrapDewar.As<RenleFen.ILevelDewar>().ThrowWhenNull("IOMILevelDewar");
        protected object IOMAutoLoader { get; }

        /// <summary>
        /// Gets the state from the omp.
        /// </summary>
        protected override Rendario.Applications.Common.Omp.Interface.VacuumStatus State => IOMVacuum.State.ToOmpVacuumStatus(IOMVacuum.HolderInsertionCycle);

        /// <summary>
        /// Gets the column buffer cycle.
        /// </summary>
        protected override Rendario.Applications.Common.Omp.Interface.IColumnBufferCycle ColumnBufferCycle
        {
            get
            {
                if (IsColumnBufferCycleSupported == false)
                {
                    throw new NotSupportedException(BufferCycleNotSupported);
                }

                // A single instance is built and reused, yet the CancelWait below runs on every
                // get.
                var columnBufferCycle = CacheProperty(GetColumnBufferCycle, "ColumnBufferCycle");

                columnBufferCycle.CancelWait(); // Most user like wait so cancel waits by default and explicit get wait if they require a wait.
                return columnBufferCycle;
            }
        }

        protected override bool IsColumnBufferCycleSupported => IOMVacuum.BufferCycle != null;
        /// <summary>
        /// Gets the Autoloader buffer cycle. Needed for systems with a Gun Buffer cycle.
        /// </summary>
        protected override Rendario.Applications.Common.Omp.Interface.IAutoLoaderBufferCycle AutoLoaderBufferCycle
        {
            get
            {
                // A single instance is built and reused. CancelWait is applied only when the
                // autoloader buffer cycle reports itself available.
                var autoLoaderBufferCycle = CacheProperty(() => AutoLoaderUtils.GetAutoLoaderBufferCycle(DisposeStack, PlatformAccess, Instrument, IOMAutoLoader, Instrument.Configuration.TemServerVersion), "AutoLoaderBufferCycle");
                if (autoLoaderBufferCycle.IsAvailable)
                {
                    autoLoaderBufferCycle.CancelWait();
                }
                return autoLoaderBufferCycle;
            }
        }

        /// <summary>
        /// Gets the valve state.
        /// </summary>
        protected override Rendario.Applications.Common.Omp.Interface.ValveState ColumnValvesState => IOMVacuum.ColumnValvesState.ToOmpValveState();

        protected override System.Collections.Generic.IEnumerable<Rendario.Applications.Common.Omp.Interface.IGauge> Gauges => CacheProperty(() =>
        {
            List<Rendario.Applications.Common.Omp.Interface.IGauge> gauges = new List<Rendario.Applications.Common.Omp.Interface.IGauge>();
            // Each COM gauge is wrapped once; the list is cached, so gauges added on the COM side
            // later do not appear.
            foreach (RenleFen.IGauge gauge in IOMVacuum.Gauges)
                gauges.Add(new Gauge(DisposeStack, PlatformAccess, Instrument, gauge));
            return gauges;
        }, "Gauges");

        protected override Rendario.Applications.Common.Omp.Interface.AirlockTMPState AirlockTMPState
        {
            get
            {
                if (IsAirlockTMPAvailable == false)
                {
                    throw new NotSupportedException(TMPNotAvailable);
                }
                return IOMVacuum.HolderInsertionCycle.AirlockPump.State.ToOmpAirlockTMPState();
            }
        }

        /// <summary>
        /// Both the holder-insertion cycle and its airlock pump must exist. The three airlock TMP
        /// members check this before they dereference the pump.
        /// </summary>
        protected override bool IsAirlockTMPAvailable => IOMVacuum.HolderInsertionCycle != null && IOMVacuum.HolderInsertionCycle.AirlockPump != null;
        protected override Rendario.Applications.Common.Omp.Interface.IDewar ColdTrap => CacheProperty(() => new Dewar(DisposeStack, PlatformAccess, Instrument, IOMColdTrapDewar), "ColdTrap");

        protected override double AirlockPumpTime
        {
            get
            {
                return IOMVacuum.HolderInsertionCycle.PumpTime;
            }
            set
            {
                // The fraction is dropped in the cast, so 12.7 is stored as 12 and the getter then
                // returns 12.
                IOMVacuum.HolderInsertionCycle.PumpTime = (uint)value;
            }
        }

        public Vacuum(IDisposeStack disposeStack, IPlatformAccess platformAccess, Rendario.Applications.Common.Omp.Interface.IInstrument instrument, RenleFen.IVacuum2 iomVacuum, object iomAutoLoader) : base(disposeStack, platformAccess, instrument, iomVacuum)
        {
            // The autoloader object is stored without a type check; it is handed to
            // AutoLoaderUtils when AutoLoaderBufferCycle is first built.
            IOMAutoLoader = iomAutoLoader;

            var events = iomVacuum.As<RenleFen.IVacuum2Events_Event>().ThrowWhenNull("IOMIVacuum2Events");
            SubscribeToEvents(events);
        }

        protected override void OpenColumnValves()
        {
            IOMVacuum.OpenColumnValves();
        }

        protected override void CloseColumnValves()
        {
            IOMVacuum.CloseColumnValves();
        }

        protected override void StartAirlockTMP()
        {
            if (IsAirlockTMPAvailable == false)
            {
                throw new Rendario.Applications.Common.Omp.Interface.VacuumException(TMPNotAvailable);
            }
            IOMVacuum.HolderInsertionCycle.AirlockPump.Start();
        }

        protected override void StopAirlockTMP()
        {
            if (IsAirlockTMPAvailable == false)
            {
                throw new Rendario.Applications.Common.Omp.Interface.VacuumException(TMPNotAvailable);
            }
            IOMVacuum.HolderInsertionCycle.AirlockPump.Stop();
        }

        protected override void On()
        {
            var currentState = IOMVacuum.State;

            // This can create some long log messages if we are just asking for the vacuum to be re-inflated
            Log.Developer2.Information($"Vacuum current state: {currentState}");

            // Only evacuate if needed
            if (currentState == RenleFen.enVacuumState.enVacuumState_Ready)
            {
                return;
            }

            if (currentState == RenleFen.enVacuumState.enVacuumState_Evacuating)
            {
                // OMP says we must wait for the evacuation to stop since the servers are executing a different command (Evacuate).
                Retry.RetryUntil(IOMVacuum, v => v.State == RenleFen.enVacuumState.enVacuumState_Ready, Constants.VacuumOnTimeout, Constants.VacuumOnInterval);
            }
            else
            {
                // The final check assumes this call leaves the vacuum in Ready; any other state
                // then throws.
                IOMVacuum.Evacuate();
            }

            // Verify this is there.
            if (IOMVacuum.State != RenleFen.enVacuumState.enVacuumState_Ready)
            {
                // The message uses the mapped State property, so it shows the interface status
                // rather than the raw COM state.
                throw new Rendario.Applications.Common.Omp.Interface.VacuumException(string.Format("Could not get vacuum to Ready state. State is {0}", State));
            }
        }

        protected override double GetColumnChamberPressureIfStable()
        {
            try
            {
                foreach (RenleFen.IVacuumChamber vacuumChamber in IOMVacuum.ChamberCollection)
                {
                    // The first chamber named Column or ColumnProjection that is also Stable gives
                    // the pressure. Matching chambers that are not stable are skipped.
                    if (vacuumChamber.Name.Equals(ColumnChamberName) || vacuumChamber.Name.Equals(ColumnProjectionChamberName))
                    {
                        if (vacuumChamber.State == RenleFen.enVacuumChamberState.enVacuumChamberState_Stable)
                        {
                            return vacuumChamber.MeasurePressure().Pressure;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Developer2.Exception(nameof(GetColumnChamberPressureIfStable), exception);
                // COM errors from the enumeration or the measurement are wrapped, with the
                // original exception kept as the inner exception.
                throw new Rendario.Applications.Common.Omp.Interface.VacuumException("Error while measuring pressure.", exception);
            }

            // Reached when no matching chamber is stable or none exists. This exception is not
            // wrapped by the catch above.
            throw new Rendario.Applications.Common.Omp.Interface.VacuumException("Failed to measure pressure. Could not measure pressure from Column chamber.");
        }

        private Rendario.Applications.Common.Omp.Interface.IColumnBufferCycle GetColumnBufferCycle()
        {
            return new ColumnBufferCycle(DisposeStack, PlatformAccess, Instrument, IOMVacuum);
        }

        private void SubscribeToEvents(RenleFen.IVacuum2Events_Event events)
        {
            DisposeStack.Push(events.Associate(OnStateChanged, OnColumnValvesStateChanged));
            // The optional subscriptions depend on the configuration at construction. A pump or
            // buffer cycle that appears later gets no events.
            if (IsAirlockTMPAvailable)
            {
                DisposeStack.Push(IOMVacuum.HolderInsertionCycle.AirlockPump.Associate(OnAirlockPumpStateChanged));
            }
            if (IsColumnBufferCycleSupported == true)
            {
                DisposeStack.Push(IOMVacuum.BufferCycle.Associate(OnBufferCycleStateChanged));
            }
        }

        private void OnStateChanged(RenleFen.enVacuumState state)
        {
            RaiseStateChanged(state.ToOmpVacuumStatus(IOMVacuum.HolderInsertionCycle));
        }

        private void OnColumnValvesStateChanged(RenleFen.enColumnValvesState state)
        {
            RaiseValveStateChanged(state.ToOmpValveState());
        }

        private void OnAirlockPumpStateChanged(RenleFen.enAirlockTMPState state)
        {
            RaiseAirlockTMPStateChanged(state.ToOmpAirlockTMPState());
        }

        private void OnBufferCycleStateChanged(RenleFen.enBufferCycleState state)
        {
            RaiseBufferCycleStateChanged(state.ToOmpBufferCycleState());
        }
    }
}
