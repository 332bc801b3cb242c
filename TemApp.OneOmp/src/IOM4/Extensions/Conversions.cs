/*
 * Converts energy filter, screen insertion and IVIS values between IOM and Omp types. Energy
 * filter mode is converted in both directions with inverse switches. The two drift-tube overloads
 * accept either IOM setting interface and build the same Omp settings object, passing the source
 * object itself as the first constructor argument. The two screen conversions differ on
 * transitional states: ToOmpScreenPosition returns null for unknown, moving or invalid, while
 * ToOmpSmallScreenPosition throws for them.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using IomFluscreenRCW;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class Conversions
    {
        /// <summary>
        /// Only two filter modes are mapped, and any other IOM mode throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static EnergyFilterMode ToOmpEnergyFilterMode(this IOM.EnergyFilterMode energyFilterMode)
        {
            switch (energyFilterMode)
            {
                case IOM.EnergyFilterMode.EfmEnergyFilter:
                    return EnergyFilterMode.Filter;
                case IOM.EnergyFilterMode.EfmZhanWithGIF:
                    return EnergyFilterMode.ZhanWithGif;
                default:
                    throw new ArgumentOutOfRangeException(nameof(energyFilterMode), energyFilterMode, null);
            }
        }

        /// <summary>
        /// Inverse of ToOmpEnergyFilterMode. Both methods must list the same modes, or a round trip
        /// throws in one direction.
        /// </summary>
        public static IOM.EnergyFilterMode ToIomEnergyFilterMode(this EnergyFilterMode energyFilterMode)
        {
            switch (energyFilterMode)
            {
                case EnergyFilterMode.Filter:
                    return IOM.EnergyFilterMode.EfmEnergyFilter;
                case EnergyFilterMode.ZhanWithGif:
                    return IOM.EnergyFilterMode.EfmZhanWithGIF;
                default:
                    throw new ArgumentOutOfRangeException(nameof(energyFilterMode), energyFilterMode, null);
            }
        }

        /// <summary>
        /// Copies Name, the range begin and end, and Value into the Omp settings. For example, a
        /// range with begin 0 and end 10 and a Value of 5 becomes settings carrying those three
        /// numbers.
        /// </summary>
        public static IEnergyFilterDriftTubeSettings ToOmpEnergyFilterDriftTubeSettings(this IOM.EnergyFilterDriftTubeSetting energyFilterDriftTubeSettings)
        {
            return new EnergyFilterDriftTubeSettings(energyFilterDriftTubeSettings, energyFilterDriftTubeSettings.Name, energyFilterDriftTubeSettings.Range.begin, energyFilterDriftTubeSettings.Range.end, energyFilterDriftTubeSettings.Value);
        }

        /// <summary>
        /// Performs the same field copy as the overload above, for the
        /// EnergyFilterDriftTubeSetting2 interface. Both overloads must change together if the
        /// settings constructor changes.
        /// </summary>
        public static IEnergyFilterDriftTubeSettings ToOmpEnergyFilterDriftTubeSettings(this IOM.EnergyFilterDriftTubeSetting2 energyFilterDriftTubeSettings)
        {
            return new EnergyFilterDriftTubeSettings(energyFilterDriftTubeSettings, energyFilterDriftTubeSettings.Name, energyFilterDriftTubeSettings.Range.begin, energyFilterDriftTubeSettings.Range.end, energyFilterDriftTubeSettings.Value);
        }

        /// <summary>
        /// Returns a nullable so callers can tell a position that is not yet known from Up or Down.
        /// Unknown, moving and invalid give null, and only a value outside all five listed states
        /// throws.
        /// </summary>
        public static ScreenPosition? ToOmpScreenPosition(this enFluScreenInsertionState screenInsertionState)
        {
            switch (screenInsertionState)
            {
                case enFluScreenInsertionState.enFluScreenUnknown:
                case enFluScreenInsertionState.enFluScreenMoving:
                case enFluScreenInsertionState.enFluScreenInvalid:
                    return null;
                case enFluScreenInsertionState.enFluScreenDown:
                    return ScreenPosition.Down;
                case enFluScreenInsertionState.enFluScreenUp:
                    return ScreenPosition.Up;
                default:
                    throw new ArgumentOutOfRangeException(nameof(screenInsertionState), screenInsertionState, null);
            }
        }

        /// <summary>
        /// Unlike ToOmpScreenPosition, unknown, moving and invalid states throw here. Callers need
        /// a settled Up or Down screen before converting.
        /// </summary>
        public static SmallScreenPosition ToOmpSmallScreenPosition(this enFluScreenInsertionState screenInsertionState)
        {
            switch (screenInsertionState)
            {
                case enFluScreenInsertionState.enFluScreenDown:
                    return SmallScreenPosition.Down;
                case enFluScreenInsertionState.enFluScreenUp:
                    return SmallScreenPosition.Up;
                case enFluScreenInsertionState.enFluScreenUnknown:
                case enFluScreenInsertionState.enFluScreenMoving:
                case enFluScreenInsertionState.enFluScreenInvalid:
                default:
                    throw new ArgumentOutOfRangeException(nameof(screenInsertionState), screenInsertionState, null);
            }
        }

        /// <summary>
        /// Only stowed and deployed are mapped, and any other BrimeNia.enIVISState value throws.
        /// </summary>
        public static IvisState ToOmpIvisState(this BrimeNia.enIVISState ivisState)
        {
            switch (ivisState)
            {
                case BrimeNia.enIVISState.enIVISStateStowed:
                    return IvisState.Stowed;
                case BrimeNia.enIVISState.enIVISStateDeployed:
                    return IvisState.Deployed;
                default:
                    throw new ArgumentOutOfRangeException(nameof(ivisState), ivisState, null);
            }
        }
    }
}
