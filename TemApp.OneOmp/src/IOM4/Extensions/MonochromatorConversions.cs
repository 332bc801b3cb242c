/*
 * Converts monochromator readings from the IomMonochromatorRCW COM interop layer into Omp
 * interface types. The state enum is mapped name for name, throwing ArgumentOutOfRangeException
 * for any value the switch does not list. The two alignment offsets are turned into
 * MonochromatorShiftOffset and MonochromatorFocus values built from the COM object's Aligned and
 * User readings.
 */
using System;
using Rendario.Applications.Common.Omp.Interface.Types;
using TemApp.Core.Utilities.Extensions;
using IomMonochromatorRCW;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class MonochromatorConversions
    {
        public static MonochromatorState ToOmpMonochromatorState(this enMonochromatorState state)
        {
            // One-to-one mapping: every listed hardware state, including each separate standby
            // cause, keeps its own Omp value rather than being collapsed.
            switch (state)
            {
                case enMonochromatorState.MonochromatorStateUndefined: return MonochromatorState.Undefined;
                case enMonochromatorState.MonochromatorStateInitialized: return MonochromatorState.Initialized;
                case enMonochromatorState.MonochromatorStateEmissionOff: return MonochromatorState.EmissionOff;
                case enMonochromatorState.MonochromatorStateEmissionSwitchingOn: return MonochromatorState.EmissionSwitchingOn;
                case enMonochromatorState.MonochromatorStateEmissionStandby: return MonochromatorState.EmissionStandby;
                case enMonochromatorState.MonochromatorStateEmissionSwitchingOff: return MonochromatorState.EmissionSwitchingOff;
                case enMonochromatorState.MonochromatorStateEmissionStandbyVentError: return MonochromatorState.EmissionStandbyVentError;
                case enMonochromatorState.MonochromatorStateEmissionStandbyDewarTemperatureError: return MonochromatorState.EmissionStandbyDewarTemperatureError;
                case enMonochromatorState.MonochromatorStateEmissionStandbyHighVoltageOffByUser: return MonochromatorState.EmissionStandbyHighVoltageOffByUser;
                case enMonochromatorState.MonochromatorStateEmissionStandbyEmergency: return MonochromatorState.EmissionStandbyEmergency;
                case enMonochromatorState.MonochromatorStateEmissionOn: return MonochromatorState.EmissionOn;
                case enMonochromatorState.MonochromatorStateSystemError: return MonochromatorState.SystemError;
                case enMonochromatorState.MonochromatorStateUpgradeRequired: return MonochromatorState.UpgradeRequired;
                default: throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        /// <summary>
        /// The lambda builds the result from Aligned and User of the instance that
        /// ReleaseCOMInstance hands it. releaseCOMInstance, true by default, is passed on
        /// unchanged, so that helper decides what happens to the COM object.
        /// </summary>
        public static MonochromatorShiftOffset ToOmpMonochromatorShiftOffset(this IomMonochromatorRCW.coMonochromatorAlignmentShiftOffset offset, bool releaseCOMInstance = true)
        {
            return offset.ReleaseCOMInstance(comInstance => new MonochromatorShiftOffset(comInstance.Aligned, comInstance.User), releaseCOMInstance);
        }

        /// <summary>
        /// Same pattern as ToOmpMonochromatorShiftOffset applied to a
        /// coMonochromatorAlignmentOffset, so the Aligned and User readings become the two
        /// arguments of MonochromatorFocus.
        /// </summary>
        public static MonochromatorFocus ToOmpMonochromatorFocus(this IomMonochromatorRCW.coMonochromatorAlignmentOffset offset, bool releaseCOMInstance = true)
        {
            return offset.ReleaseCOMInstance(comInstance => new MonochromatorFocus(comInstance.Aligned, comInstance.User), releaseCOMInstance);
        }
    }
}
