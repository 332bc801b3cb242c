/*
 * Converts vacuum-system values between the RenleFen COM enums and the Omp interface types. It
 * covers dewar ids in both directions, refrigerant levels to dewar ids, and vacuum, valve,
 * buffer-cycle, gauge, trip-interval and airlock TMP states into Omp values. Each switch throws
 * ArgumentOutOfRangeException for a value it does not list. ToOmpVacuumStatus is the one
 * conversion that takes a second input: when the vacuum is off, it consults the holder insertion
 * cycle through MapVacuumOffState, so an acknowledged insertion cycle reports Preparing rather
 * than Off.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class VacuumConversions
    {
        /// <summary>
        /// Maps the five COM dewar ids to Omp dewar ids. The DewarId overload of ToIomDewarId below
        /// is its exact inverse over these five values.
        /// </summary>
        public static DewarId ToOmpDewarId(this RenleFen.enDewarId dewarId)
        {
            switch (dewarId)
            {
                case RenleFen.enDewarId.dewarColumn:
                    return DewarId.Column;
                case RenleFen.enDewarId.dewarLeftGun:
                    return DewarId.LeftGun;
                case RenleFen.enDewarId.dewarRightGun:
                    return DewarId.RightGun;
                case RenleFen.enDewarId.dewarLowerDipstick:
                    return DewarId.LowerDipstick;
                case RenleFen.enDewarId.dewarUpperDipstick:
                    return DewarId.UpperDipstick;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dewarId), dewarId, null);
            }
        }

        /// <summary>
        /// Maps the five Omp dewar ids back to COM ids, so converting a value one way and then back
        /// returns the starting value.
        /// </summary>
        public static RenleFen.enDewarId ToIomDewarId(this DewarId dewarId)
        {
            switch (dewarId)
            {
                case DewarId.Column:
                    return RenleFen.enDewarId.dewarColumn;
                case DewarId.LeftGun:
                    return RenleFen.enDewarId.dewarLeftGun;
                case DewarId.RightGun:
                    return RenleFen.enDewarId.dewarRightGun;
                case DewarId.LowerDipstick:
                    return RenleFen.enDewarId.dewarLowerDipstick;
                case DewarId.UpperDipstick:
                    return RenleFen.enDewarId.dewarUpperDipstick;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dewarId), dewarId, null);
            }
        }

        /// <summary>
        /// Only the column, left-gun and right-gun refrigerant levels have a dewar id. Any other
        /// level throws ArgumentOutOfRangeException.
        /// </summary>
        public static RenleFen.enDewarId ToIomDewarId(this RefrigerantLevels refrigerantLevel)
        {
            switch (refrigerantLevel)
            {
                case RefrigerantLevels.ColumnRefrigerantLevel:
                    return RenleFen.enDewarId.dewarColumn;
                case RefrigerantLevels.LeftGunRefrigerantLevel:
                    return RenleFen.enDewarId.dewarLeftGun;
                case RefrigerantLevels.RightGunRefrigerantLevel:
                    return RenleFen.enDewarId.dewarRightGun;
                default:
                    throw new ArgumentOutOfRangeException(nameof(refrigerantLevel), refrigerantLevel, null);
            }
        }

        /// <summary>
        /// Collapses the COM vacuum state into four Omp statuses. iomHolderInsertionCycle is read
        /// only for vacuumStateOff and may be null there; every other state ignores it.
        /// </summary>
        public static VacuumStatus ToOmpVacuumStatus(this RenleFen.enVacuumState vacuumState, RenleFen.coHolderInsertionCycle iomHolderInsertionCycle)
        {
            switch (vacuumState)
            {
                // A null cycle gives Off. Otherwise the cycle's State decides: an acknowledged
                // insertion gives Preparing, and any other insertion state gives Off.
                case RenleFen.enVacuumState.vacuumStateOff:
                    // If vacuum state off and IomHolderInsertionCycle provided
                    return iomHolderInsertionCycle == null ? VacuumStatus.Off : iomHolderInsertionCycle.State.MapVacuumOffState();

                // Not-available and unknown vacuum states are both reported as Off, the same as an
                // off state with no insertion cycle.
                case RenleFen.enVacuumState.vacuumStateNotAvailable:
                case RenleFen.enVacuumState.eVacuumStateUnknown:
                    return VacuumStatus.Off;

                // Rough and both preparing states, MedMag and HighMag, are all reported as
                // Preparing; only vacuumStateReady reaches ReadyForImaging.
                case RenleFen.enVacuumState.vacuumStateRough:
                case RenleFen.enVacuumState.vacuumStatePreparingMedMag:
                case RenleFen.enVacuumState.vacuumStatePreparingHighMag:
                    return VacuumStatus.Preparing;

                case RenleFen.enVacuumState.vacuumStateReady:
                    return VacuumStatus.ReadyForImaging;

                default:
                    throw new ArgumentOutOfRangeException(nameof(vacuumState), vacuumState, null);
            }
        }

        /// <summary>
        /// Returns Preparing only for vacuumStateInsertionCycle_acknowledged and Off for every
        /// other insertion state. A vacuum switched off for an acknowledged holder insertion
        /// therefore counts as still preparing.
        /// </summary>
        public static VacuumStatus MapVacuumOffState(this RenleFen.enHolderInsertionState state)
        {
            var offForHolderInsertion =
                state == RenleFen.enHolderInsertionState.vacuumStateInsertionCycle_acknowledged;
            return offForHolderInsertion ? VacuumStatus.Preparing : VacuumStatus.Off;
        }

        /// <summary>
        /// Three column valve states map by name, and any other COM valve state throws.
        /// </summary>
        public static ValveState ToOmpValveState(this RenleFen.enColumnValvesState valvesState)
        {
            switch (valvesState)
            {
                case RenleFen.enColumnValvesState.allOpen:
                    return ValveState.AllOpen;
                case RenleFen.enColumnValvesState.eColumnClosureParallelOpen:
                    return ValveState.ColumnClosureParallelOpen;
                case RenleFen.enColumnValvesState.eAllClosed:
                    return ValveState.AllClosed;
                default:
                    throw new ArgumentOutOfRangeException(nameof(valvesState), valvesState, null);
            }
        }

        /// <summary>
        /// Maps the five buffer cycle states by name, keeping NotUpdated and NotAvailable as
        /// separate values.
        /// </summary>
        public static BufferCycleState ToOmpBufferCycleState(this RenleFen.enBufferCycleState bufferCycleState)
        {
            switch (bufferCycleState)
            {
                case RenleFen.enBufferCycleState.bufferCycleStateNotUpdated:
                    return BufferCycleState.NotUpdated;
                case RenleFen.enBufferCycleState.bufferCycleStateRunning:
                    return BufferCycleState.Running;
                case RenleFen.enBufferCycleState.bufferCycleStateStandby:
                    return BufferCycleState.Standby;
                case RenleFen.enBufferCycleState.bufferCycleStateBlocked:
                    return BufferCycleState.Blocked;
                case RenleFen.enBufferCycleState.bufferCycleStateNotAvailable:
                    return BufferCycleState.NotAvailable;
                default:
                    throw new ArgumentOutOfRangeException(nameof(bufferCycleState), bufferCycleState, null);
            }
        }

        /// <summary>
        /// Maps the five gauge states by name, with NotInstalled and Unknown kept distinct from
        /// Off.
        /// </summary>
        public static GaugeState ToOmpGaugeState(this RenleFen.enGaugeState gaugeState)
        {
            switch (gaugeState)
            {
                case RenleFen.enGaugeState.gaugeStateNotInstalled:
                    return GaugeState.NotInstalled;
                case RenleFen.enGaugeState.gaugeStateOff:
                    return GaugeState.Off;
                case RenleFen.enGaugeState.eGaugeStateStarting:
                    return GaugeState.Starting;
                case RenleFen.enGaugeState.eGaugeStateOn:
                    return GaugeState.On;
                case RenleFen.enGaugeState.eGaugeStateUnknown:
                    return GaugeState.Unknown;
                default:
                    throw new ArgumentOutOfRangeException(nameof(gaugeState), gaugeState, null);
            }
        }

        /// <summary>
        /// Maps the five trip-interval values by name, with NotInstalled, Unknown and NotAvailable
        /// kept as separate results.
        /// </summary>
        public static TripInterval ToOmpTripInterval(this RenleFen.enTripInterval tripInterval)
        {
            switch (tripInterval)
            {
                case RenleFen.enTripInterval.tripIntervalNotInstalled:
                    return TripInterval.NotInstalled;
                case RenleFen.enTripInterval.eTripIntervalTripped:
                    return TripInterval.Tripped;
                case RenleFen.enTripInterval.eTripIntervalAllowed:
                    return TripInterval.Allowed;
                case RenleFen.enTripInterval.eTripIntervalUnknown:
                    return TripInterval.Unknown;
                case RenleFen.enTripInterval.eTripIntervalNotAvailable:
                    return TripInterval.NotAvailable;
                default:
                    throw new ArgumentOutOfRangeException(nameof(tripInterval), tripInterval, null);
            }
        }

        /// <summary>
        /// Maps the five airlock TMP states by name, with Duplicate and Invalid kept as values
        /// distinct from Unknown.
        /// </summary>
        public static AirlockTMPState ToOmpAirlockTMPState(this RenleFen.enAirlockTMPState airlockTMPState)
        {
            switch (airlockTMPState)
            {
                case RenleFen.enAirlockTMPState.airlockTMPStateNotAvailable:
                    return AirlockTMPState.NotAvailable;
                case RenleFen.enAirlockTMPState.airlockTMPStateInvalid:
                    return AirlockTMPState.Invalid;
                case RenleFen.enAirlockTMPState.airlockTMPStateValid:
                    return AirlockTMPState.Valid;
                case RenleFen.enAirlockTMPState.airlockTMPStateDuplicate:
                    return AirlockTMPState.Duplicate;
                case RenleFen.enAirlockTMPState.eAirlockTMPStateUnknown:
                    return AirlockTMPState.Unknown;
                default:
                    throw new ArgumentOutOfRangeException(nameof(airlockTMPState), airlockTMPState, null);
            }
        }
    }
}
