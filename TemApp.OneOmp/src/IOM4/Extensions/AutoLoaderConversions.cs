/*
 * Converts the autoloader's cassette-slot and sample-exchange enums from DaldeFen into Omp states.
 * Slot states map one to one. The many sample-exchange steps are collapsed into a few Omp states
 * that say what the loader can do next. Unlisted values throw ArgumentOutOfRangeException rather
 * than map to a default.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using DaldeFen;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class AutoLoaderConversions
    {
        /// <summary>
        /// Slot states map by name, and enCassetteSlotUnknown becomes Unknown rather than throwing,
        /// unlike the exchange-state conversion below.
        /// </summary>
        public static AutoloaderCassetteSlotState ToOmpAutoLoaderCassetteSlotState(this enCassetteSlotState cassetteSlotState)
        {
            switch (cassetteSlotState)
            {
                case enCassetteSlotState.enCassetteSlotEmpty:
                    return AutoloaderCassetteSlotState.Empty;
                case enCassetteSlotState.enCassetteSlotFull:
                    return AutoloaderCassetteSlotState.Full;
                case enCassetteSlotState.enCassetteSlotNotPresent:
                    return AutoloaderCassetteSlotState.NotPresent;
                case enCassetteSlotState.enCassetteSlotUnknown:
                    return AutoloaderCassetteSlotState.Unknown;
                default:
                    throw new ArgumentOutOfRangeException(nameof(cassetteSlotState), cassetteSlotState, null);
            }
        }

        /// <summary>
        /// Groups exchange steps by the action they allow. For example, enSampleExchangeGasFlowIn
        /// gives InProgressLoad, enSampleExchangeDone gives GoodForUnload, and outcomes such as
        /// Failed, Aborted or Cancelled all give GoodForLoad, as does Ready.
        /// </summary>
        public static AutoloaderState ToOmpAutoLoaderState(this enAutoloaderState autoLoaderState)
        {
            switch (autoLoaderState)
            {
                case enAutoloaderState.enSampleExchangeAirStable:
                case enAutoloaderState.enSampleExchangeWaitToPressurize:
                case enAutoloaderState.enSampleExchangeGasFlowIn:
                    return AutoloaderState.InProgressLoad;
                case enAutoloaderState.enSampleExchangeDone:
                case enAutoloaderState.enSampleExchangeStable:
                    return AutoloaderState.GoodForUnload;
                case enAutoloaderState.enSampleExchangePendingContinue:
                    return AutoloaderState.InProgressUnload;
                case enAutoloaderState.enSampleExchangeNoExchange:
                    return AutoloaderState.GoodForLoadOrUnload;
                case enAutoloaderState.enSampleExchangeEmpty:
                case enAutoloaderState.enSampleExchangeRemoved:
                case enAutoloaderState.enSampleExchangeRetracted:
                case enAutoloaderState.enSampleExchangeAborted:
                case enAutoloaderState.enSampleExchangeFailed:
                case enAutoloaderState.enSampleExchangeCancelled:
                case enAutoloaderState.enSampleExchangeParked:
                case enAutoloaderState.enSampleExchangeReady:
                    return AutoloaderState.GoodForLoad;
                // enSampleExchangeUnknown is listed beside default, so it throws too. This method
                // never produces an unknown Omp autoloader state.
                case enAutoloaderState.enSampleExchangeUnknown:
                default:
                    throw new ArgumentOutOfRangeException(nameof(autoLoaderState), autoLoaderState, null);
            }
        }
    }
}
