/*
 * Translates the external vibration-management state enum into the application's own
 * VibrationState, mapping each value to its same-named counterpart.
 */
using System;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;

namespace TemApp.OneOmp.Sky.DataMappers
{
    internal static class VibrationStateMapper
    {
        public static VibrationState ToVibrationState(this global::VibrationManagement.VibrationState extVibrationState)
        {
            switch ( extVibrationState )
            {
                case global::VibrationManagement.VibrationState.Vibrating:
                    return VibrationState.Vibrating;

                case global::VibrationManagement.VibrationState.NotVibrating:
                    return VibrationState.NotVibrating;

                case global::VibrationManagement.VibrationState.Unavailable:
                    return VibrationState.Unavailable;

                // Any value outside the three named members, such as an undefined integer cast to
                // the enum, throws instead of being mapped to a default state.
                default:
                    throw new ArgumentOutOfRangeException(nameof(extVibrationState), extVibrationState, null);
            }
        }
    }
}
