/*
 * Translates Iom-side EDX types into Omp interface types and back. ToIomEdxStopCriterion builds a
 * new interop stop-criterion object from an Omp criterion and returns it inside an IDisposable
 * holder, so the caller owns the result and must dispose it. ToOmpShutterState maps shutter states
 * one to one. Both methods throw ArgumentOutOfRangeException for any value they do not list.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using IomAcquisitionEdxRCW;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Extensions;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class AcquisitionEdxConversions
    {
        /// <summary>
        /// Dispatches on the runtime type of the criterion, and only the two concrete criterion
        /// classes are handled. A new Omp criterion type, or null (which matches no type pattern),
        /// falls through to the default throw.
        /// </summary>
        public static IDisposable<IomAcquisitionEdxRCW.IEdxStopCriterion> ToIomEdxStopCriterion(this Rendario.Applications.Common.Omp.Interface.IEdxStopCriterion edxStopCriterion)
        {
            switch (edxStopCriterion)
            {
                case EdxRealTimeCriterion edxRealTimeCriterion:
                    // The lambda copies RealTime from the source into a fresh interop object. For
                    // example, a criterion with RealTime 10 yields a real-time stop criterion
                    // whose RealTime is 10, handed back inside the disposable holder.
                    return edxRealTimeCriterion.ToDisposableCOMInstance<EdxRealTimeCriterion, EdxRealTimeStopCriterion>(source => new EdxRealTimeStopCriterionClass {RealTime = source.RealTime});
                case EdxLiveTimeCriterion edxLiveTimeCriterion:
                    return edxLiveTimeCriterion.ToDisposableCOMInstance<EdxLiveTimeCriterion, EdxLiveTimeStopCriterion>(source => new EdxLiveTimeStopCriterionClass {LiveTime = source.LiveTime});
                default:
                    throw new ArgumentOutOfRangeException(nameof(edxStopCriterion), edxStopCriterion, null);
            }
        }

        /// <summary>
        /// Each shutter state maps to the Omp state of the same name, including Unknown and Busy. A
        /// value outside the six listed cases throws instead of being mapped to Unknown.
        /// </summary>
        public static ShutterState ToOmpShutterState(this SuperXShutterState shutterState)
        {
            switch (shutterState)
            {
                case SuperXShutterState.SuperxShutterUnknown:
                    return ShutterState.Unknown;
                case SuperXShutterState.SuperxShutterClosed:
                    return ShutterState.Closed;
                case SuperXShutterState.SuperxShutterOpen:
                    return ShutterState.Open;
                case SuperXShutterState.SuperxShutterClosing:
                    return ShutterState.Closing;
                case SuperXShutterState.SuperxShutterOpening:
                    return ShutterState.Opening;
                case SuperXShutterState.SuperxShutterBusy:
                    return ShutterState.Busy;
                default:
                    throw new ArgumentOutOfRangeException(nameof(shutterState), shutterState, null);
            }
        }
    }
}
