/*
 * Translates sample-loader values from the IomSampleLoaderRCW COM types into the Omp interface
 * types: slot states, docking states, transfer results and readiness. Each enum conversion is a
 * one-to-one switch that throws ArgumentOutOfRangeException for any value it does not list, so a
 * new member on the COM side surfaces as an exception rather than as a silent default.
 * ToStateWithNotReadyReasons combines the readiness flag with ToCauseDescriptions, which turns the
 * COM cause array into plain strings.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using TemApp.OneOmp.Interfaces.SampleLoading;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class SampleLoaderConversions
    {
        /// <summary>
        /// Maps each of the four listed slot states by name. Any other value throws, including an
        /// integer cast to the enum that matches no member.
        /// </summary>
        public static SampleLoaderSlotState ToOmpSampleLoaderSlotState(this IomSampleLoaderRCW.enSampleLoaderSlotState iomSampleLoaderSlotState)
        {
            switch (iomSampleLoaderSlotState)
            {
                case IomSampleLoaderRCW.enSampleLoaderSlotState.sampleLoaderSlotStateEmpty:
                    return SampleLoaderSlotState.Empty;
                case IomSampleLoaderRCW.enSampleLoaderSlotState.sampleLoaderSlotStateBad:
                    return SampleLoaderSlotState.Bad;
                case IomSampleLoaderRCW.enSampleLoaderSlotState.sampleLoaderSlotStateOK:
                    return SampleLoaderSlotState.OK;
                case IomSampleLoaderRCW.enSampleLoaderSlotState.sampleLoaderSlotStateUnknown:
                    return SampleLoaderSlotState.Unknown;
                default:
                    throw new ArgumentOutOfRangeException(nameof(iomSampleLoaderSlotState), iomSampleLoaderSlotState, null);
            }
        }

        /// <summary>
        /// Five docking states map by name. WithoutSampleLoader is kept as its own state and is not
        /// folded into Undefined.
        /// </summary>
        public static DockingState ToOmpDockingState(this IomSampleLoaderRCW.enDockingState iomDockingState)
        {
            switch (iomDockingState)
            {
                case IomSampleLoaderRCW.enDockingState.eDockingDocked:
                    return DockingState.Docked;
                case IomSampleLoaderRCW.enDockingState.eDockingUndocked:
                    return DockingState.Undocked;
                case IomSampleLoaderRCW.enDockingState.eDockingPrepareForDocking:
                    return DockingState.PrepareForDocking;
                case IomSampleLoaderRCW.enDockingState.eDockingUndefined:
                    return DockingState.Undefined;
                case IomSampleLoaderRCW.enDockingState.eDockingWithoutSampleLoader:
                    return DockingState.WithoutSampleLoader;
                default:
                    throw new ArgumentOutOfRangeException(nameof(iomDockingState), iomDockingState, null);
            }
        }

        /// <summary>
        /// Returns a tuple of state and reasons. When ready is true, the causes are never read and
        /// the reasons are an empty array. Otherwise the state is NotReady and the reasons come
        /// from ToCauseDescriptions, so a not-ready result always carries at least one entry; that
        /// entry is the placeholder text when the COM side supplies no causes.
        /// </summary>
        public static (SampleLoaderState, string[]) ToStateWithNotReadyReasons(this IomSampleLoaderRCW.ReadinessInfo iomReadinessInfo)
        {
            SampleLoaderState state;
            string[] notReadyReasons;
            if (iomReadinessInfo.ready)
            {
                state = SampleLoaderState.Ready;
                notReadyReasons = Array.Empty<string>();
            }
            else
            {
                state = SampleLoaderState.NotReady;
                notReadyReasons = iomReadinessInfo.notOperationalCauses.ToCauseDescriptions();
            }

            return (state, notReadyReasons);
        }

        /// <summary>
        /// Copies each causeDescription in array order and keeps duplicates, so two causes give two
        /// strings. A null or empty array yields a single placeholder string instead of an empty
        /// array.
        /// </summary>
        public static string[] ToCauseDescriptions(this IomSampleLoaderRCW.CauseInfo[] iomCauseInfo)
        {
            if (iomCauseInfo == null || iomCauseInfo.Length == 0)
            {
                return new[] { "No causes available" };
            }

            var causeDescriptions = new List<string>();
            foreach (var cause in iomCauseInfo)
            {
                causeDescriptions.Add(cause.causeDescription);
            }

            return causeDescriptions.ToArray();
        }

        /// <summary>
        /// Completed maps to Success, and the other three results keep their meaning;
        /// waiting-timed-out becomes WaitTimedOut.
        /// </summary>
        public static TransferResult ToOmpTransferResult(this IomSampleLoaderRCW.enControlActionResult iomControlActionResult)
        {
            switch (iomControlActionResult)
            {
                case IomSampleLoaderRCW.enControlActionResult.controlActionResultCompleted:
                    return TransferResult.Success;
                case IomSampleLoaderRCW.enControlActionResult.controlActionResultAborted:
                    return TransferResult.Aborted;
                case IomSampleLoaderRCW.enControlActionResult.controlActionResultWaitingTimedOut:
                    return TransferResult.WaitTimedOut;
                case IomSampleLoaderRCW.enControlActionResult.controlActionResultFailed:
                    return TransferResult.Failed;
                default:
                    throw new ArgumentOutOfRangeException(nameof(iomControlActionResult), iomControlActionResult, null);
            }
        }
    }
}
