/*
 * Translates values reported by the aperture mechanism COM interop layer into the application's
 * own aperture enums, with one switch per kind of value, and also maps a mechanism's display name
 * to its identifier. The methods are stateless and independent, so they can be called in any
 * order. The enum converters are extension methods on the interop enums. Each throws
 * ArgumentOutOfRangeException for any value that has no case, so an unexpected interop member
 * shows up as an exception instead of a silent default. Only the name lookup falls back to
 * Unknown.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using IomApertureMechanismRCW;

namespace TemApp.OneOmp.IOM4.Extensions
{
    /// <summary>
    /// Conversions for aperture mechanism identifiers, types, states and aperture types, from the
    /// COM interop enums and from display names.
    /// </summary>
    public static class ApertureMechanismConversions
    {
        /// <summary>
        /// The enum overload has no transfer lens case. TransferLens can only come from the
        /// name-based overload.
        /// </summary>
        public static ApertureMechanismId ToOmpApertureMechanismId(this enApertureMechanism apertureMechanism)
        {
            // Maps the interop mechanism identifier one to one; for example, enApertureMechanismC2
            // becomes Condenser2. Unknown is returned as an ordinary value, not treated as an
            // error.
            switch (apertureMechanism)
            {
                case enApertureMechanism.enApertureMechanismUnknown:
                    return ApertureMechanismId.Unknown;
                case enApertureMechanism.enApertureMechanismC1:
                    return ApertureMechanismId.Condenser1;
                case enApertureMechanism.enApertureMechanismC2:
                    return ApertureMechanismId.Condenser2;
                case enApertureMechanism.enApertureMechanismC3:
                    return ApertureMechanismId.Condenser3;
                case enApertureMechanism.enApertureMechanismOBJ:
                    return ApertureMechanismId.Objective;
                case enApertureMechanism.enApertureMechanismSA:
                    return ApertureMechanismId.SelectedArea;
                default:
                    // Any value not listed above ends up here, including integers cast to the enum
                    // that have no named member. The exception carries the offending value.
                    throw new ArgumentOutOfRangeException(nameof(apertureMechanism), apertureMechanism, null);
            }
        }

        /// <summary>
        /// Not an extension method. It matches the name exactly and is case sensitive, including
        /// the spaces in "Selected Area". Any other name, including null, gives Unknown instead of
        /// throwing, unlike the enum overloads.
        /// </summary>
        public static ApertureMechanismId ToOmpApertureMechanismId(string apertureMechanismName)
        {
            // No trimming or normalising happens before the match, so " Objective" with a leading
            // space, or "Condenser1" without its space, gives Unknown. Callers that need tolerant
            // matching must clean the name first.
            switch (apertureMechanismName)
            {
                case "Condenser 1":
                    return ApertureMechanismId.Condenser1;
                case "Condenser 2":
                    return ApertureMechanismId.Condenser2;
                case "Condenser 3":
                    return ApertureMechanismId.Condenser3;
                case "Objective":
                    return ApertureMechanismId.Objective;
                case "Selected Area":
                    return ApertureMechanismId.SelectedArea;
                case "Transfer Lens":
                    return ApertureMechanismId.TransferLens;
                default:
                    // Because unmatched names become Unknown, the result alone cannot tell a
                    // caller whether the name was unrecognised or the mechanism really is unknown.
                    return ApertureMechanismId.Unknown;
            }
        }
        /// <summary>
        /// Only the condenser and objective mechanism types are known. Any other value throws.
        /// </summary>
        public static ApertureMechanismType ToOmpApertureMechanismType(this enApertureMechanismType apertureMechanismType)
        {
            // Unknown maps to Unknown without throwing, so only values outside these three cases
            // reach the exception.
            switch (apertureMechanismType)
            {
                case enApertureMechanismType.enApertureMechanismTypeUnknown:
                    return ApertureMechanismType.Unknown;
                case enApertureMechanismType.enApertureMechanismTypeCondenser:
                    return ApertureMechanismType.Condenser;
                case enApertureMechanismType.enApertureMechanismTypeObjective:
                    return ApertureMechanismType.Objective;
                default:
                    throw new ArgumentOutOfRangeException(nameof(apertureMechanismType), apertureMechanismType, null);
            }
        }

        /// <summary>
        /// Converts a mechanism's interop state to the application's state enum case by case. Eight
        /// interop members have cases, and any other value throws ArgumentOutOfRangeException, just
        /// as the other enum converters do.
        /// </summary>
        public static ApertureMechanismState ToOmpApertureMechanismState(this enApertureMechanismState apertureMechanismState)
        {
            switch (apertureMechanismState)
            {
                case enApertureMechanismState.enApertureMechanismStateUnknown:
                    return ApertureMechanismState.Unknown;
                case enApertureMechanismState.enApertureMechanismStateAlignmentPosition:
                    return ApertureMechanismState.Parked;
                case enApertureMechanismState.enApertureMechanismStateFocusingPosition:
                    return ApertureMechanismState.Fault;
                case enApertureMechanismState.enApertureMechanismStateInvalid:
                    return ApertureMechanismState.Disabled;
                case enApertureMechanismState.enApertureMechanismStatePSAApertureInserted:
                    return ApertureMechanismState.Holding;
                case enApertureMechanismState.enApertureMechanismStatePSACondenserLensInserted:
                    return ApertureMechanismState.Inserted;
                case enApertureMechanismState.enApertureMechanismStatePSANoApertureInserted:
                    return ApertureMechanismState.NotInstalled;
                case enApertureMechanismState.enApertureMechanismStateSetApertureBusy:
                    return ApertureMechanismState.Busy;
                default:
                    throw new ArgumentOutOfRangeException(nameof(apertureMechanismState), apertureMechanismState, null);
            }
        }

        /// <summary>
        /// The hardware condenser aperture types are reported as the Fixed variants of the
        /// application's aperture type.
        /// </summary>
        public static ApertureType ToOmpApertureType(this enApertureType apertureType)
        {
            // Objective and SelectedArea keep their names. Only the three condenser members are
            // renamed; for example, enApertureTypeCondenser2 becomes FixedCondenser2.
            switch (apertureType)
            {
                case enApertureType.enApertureTypeUnknown:
                    return ApertureType.Unknown;
                case enApertureType.enApertureTypeObjective:
                    return ApertureType.Objective;
                case enApertureType.enApertureTypeCondenser1:
                    return ApertureType.FixedCondenser1;
                case enApertureType.enApertureTypeCondenser2:
                    return ApertureType.FixedCondenser2;
                case enApertureType.enApertureTypeCondenser3:
                    return ApertureType.FixedCondenser3;
                case enApertureType.enApertureTypeSelectedArea:
                    return ApertureType.SelectedArea;
                default:
                    // Values without a case above throw instead of defaulting to Unknown, unlike
                    // the name-based mechanism lookup.
                    throw new ArgumentOutOfRangeException(nameof(apertureType), apertureType, null);
            }
        }
    }
}
