/*
 * Translates state and type enums reported by the IomGunRCW COM interop layer into the enums of
 * the Omp interface, with one extension method per source enum. Most of the methods are switches
 * that map one value, or several values, to a single target and throw ArgumentOutOfRangeException
 * for anything unlisted, so an unnamed value surfaces as an exception rather than a guessed state.
 * The tip-type switch instead falls back to FegType.Unknown, and the flashing-type method combines
 * flags rather than switching. Three overloads of ToOmpFieldEmissionSourceState, picked by the
 * receiver's enum type, fold three differently grained hardware state sets into the one
 * FieldEmissionSourceState. The methods keep no state and can be called in any order.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using IomGunRCW;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class GunConversions
    {
        public static HighVoltageState ToOmpHighVoltageState(this enHighVoltageState highVoltageState)
        {
            switch (highVoltageState)
            {
                case enHighVoltageState.HighVoltageStateOff: return HighVoltageState.HighVoltageStateOff;
                case enHighVoltageState.HighVoltageStateOn: return HighVoltageState.HighVoltageStateOn;
                // An integer cast to enHighVoltageState that is neither Off nor On lands here, and
                // the exception carries the offending value.
                default: throw new ArgumentOutOfRangeException(nameof(highVoltageState), highVoltageState, null);
            }
        }

        /// <summary>
        /// Coarse mapping with no route to FieldEmissionSourceStateOn: high voltage on reports
        /// SwitchingOn, and both Off and HighVoltageOff collapse to Off.
        /// </summary>
        public static FieldEmissionSourceState ToOmpFieldEmissionSourceState(this enFieldEmissionSourceState fieldEmissionSourceState)
        {
            switch (fieldEmissionSourceState)
            {
                case enFieldEmissionSourceState.FieldEmissionSourceStateOff: return FieldEmissionSourceState.FieldEmissionSourceStateOff;
                case enFieldEmissionSourceState.FieldEmissionSourceStateHighVoltageOn: return FieldEmissionSourceState.FieldEmissionSourceStateSwitchingOn;
                case enFieldEmissionSourceState.FieldEmissionSourceStateHighVoltageOff: return FieldEmissionSourceState.FieldEmissionSourceStateOff;
                case enFieldEmissionSourceState.FieldEmissionSourceStateError: return FieldEmissionSourceState.FieldEmissionSourceStateError;
                case enFieldEmissionSourceState.FieldEmissionSourceInTransition: return FieldEmissionSourceState.FieldEmissionSourceInTransition;
                default: throw new ArgumentOutOfRangeException(nameof(fieldEmissionSourceState), fieldEmissionSourceState, null);
            }
        }

        /// <summary>
        /// Finer grained than the enFieldEmissionSourceState overload: high voltage on or off
        /// becomes SystemVoltageOn or SystemVoltageOff, and only EmissionOn yields
        /// FieldEmissionSourceStateOn.
        /// </summary>
        public static FieldEmissionSourceState ToOmpFieldEmissionSourceState(this enFieldEmissionSourceAlignmentsState fieldEmissionSourceAlignmentsState)
        {
            switch (fieldEmissionSourceAlignmentsState)
            {
                case enFieldEmissionSourceAlignmentsState.FieldEmissionSourceAlignmentsStateOff: return FieldEmissionSourceState.FieldEmissionSourceStateOff;
                case enFieldEmissionSourceAlignmentsState.FieldEmissionSourceAlignmentsStateHighVoltageOn: return FieldEmissionSourceState.FieldEmissionSourceSystemVoltageOn;
                case enFieldEmissionSourceAlignmentsState.FieldEmissionSourceAlignmentsStateHighVoltageOff: return FieldEmissionSourceState.FieldEmissionSourceSystemVoltageOff;
                case enFieldEmissionSourceAlignmentsState.FieldEmissionSourceAlignmentsStateEmissionOn: return FieldEmissionSourceState.FieldEmissionSourceStateOn;
                // Both the emission request and the supply switching step report SwitchingOn, so
                // callers cannot tell which of the two is in progress.
                case enFieldEmissionSourceAlignmentsState.FieldEmissionSourceAlignmentsStateEmissionOnRequest:
                case enFieldEmissionSourceAlignmentsState.FieldEmissionSourceAlignmentsStateEmissionOnSwitchingSupplies: return FieldEmissionSourceState.FieldEmissionSourceStateSwitchingOn;
                case enFieldEmissionSourceAlignmentsState.FieldEmissionSourceAlignmentsStateEmissionOff: return FieldEmissionSourceState.FieldEmissionSourceStateOff;
                case enFieldEmissionSourceAlignmentsState.FieldEmissionSourceAlignmentsStateError: return FieldEmissionSourceState.FieldEmissionSourceStateError;
                // Switching power reports InTransition, which is kept distinct from SwitchingOn.
                case enFieldEmissionSourceAlignmentsState.FieldEmissionSourceAlignmentsStateSwitchingPower: return FieldEmissionSourceState.FieldEmissionSourceInTransition;
                default: throw new ArgumentOutOfRangeException(nameof(fieldEmissionSourceAlignmentsState), fieldEmissionSourceAlignmentsState, null);
            }
        }
        
        public static SourceType ToOmpSourceType(this enSourceType sourceType)
        {
            // Thermionic and field emission are the only source types handled, and any other value
            // throws.
            switch (sourceType)
            {
                case enSourceType.SourceTypeThermionic: return SourceType.Thermionic;
                case enSourceType.SourceTypeFieldEmission: return SourceType.FieldEmission;
                default: throw new ArgumentOutOfRangeException(nameof(sourceType), sourceType, null);
            }
        }

        public static FegType ToOmpTipType(this enFieldEmissionGunTipType tipType)
        {
            // Rather than throwing, any value not listed below returns FegType.Unknown, so callers
            // must check for Unknown themselves.
            switch (tipType)
            {
                case enFieldEmissionGunTipType.TipType_ZrO12kDisc: return FegType.Zro;
                case enFieldEmissionGunTipType.TipType_ZrO1SingleCrystal: return FegType.Osc;
                case enFieldEmissionGunTipType.TipType_ZrO12KwireType: return FegType.Cold;
                default: return FegType.Unknown;
            }
        }

        public static FegFlashingType ToOmpFegFlashingType(this enFegFlashingType fegFlashingType)
        {
            var retVal = FegFlashingType.None;
            // Each flag is tested on its own, so an input with both set gives Low | High, one with
            // neither gives None, and any other bits in the input are dropped.
            if (fegFlashingType.HasFlag(enFegFlashingType.FegFlashingLow))
            {
                retVal |= FegFlashingType.Low;
            }

            if (fegFlashingType.HasFlag(enFegFlashingType.FegFlashingHigh))
            {
                retVal |= FegFlashingType.High;
            }

            return retVal;
        }

        /// <summary>
        /// Undefined, VGunOff and Initialized all read as Off, while VGunStandby reads as
        /// SystemVoltageOff. This is the only overload that yields
        /// FieldEmissionSourceStateSwitchingOff, which comes from RampingDown.
        /// </summary>
        public static FieldEmissionSourceState ToOmpFieldEmissionSourceState(this enFieldEmissionGunState fieldEmissionGunState)
        {
            switch (fieldEmissionGunState)
            {
                case enFieldEmissionGunState.FieldEmissionGunStateUndefined:
                case enFieldEmissionGunState.FieldEmissionGunStateVGunOff:
                case enFieldEmissionGunState.FieldEmissionGunStateInitialized: return FieldEmissionSourceState.FieldEmissionSourceStateOff;
                case enFieldEmissionGunState.FieldEmissionGunStateRampingUp: return FieldEmissionSourceState.FieldEmissionSourceStateSwitchingOn;
                case enFieldEmissionGunState.FieldEmissionGunStateVGunStandby: return FieldEmissionSourceState.FieldEmissionSourceSystemVoltageOff;
                case enFieldEmissionGunState.FieldEmissionGunStateVGunOn: return FieldEmissionSourceState.FieldEmissionSourceStateOn;
                case enFieldEmissionGunState.FieldEmissionGunStateRampingDown: return FieldEmissionSourceState.FieldEmissionSourceStateSwitchingOff;
                case enFieldEmissionGunState.FieldEmissionGunStateSystemError: return FieldEmissionSourceState.FieldEmissionSourceStateError;
                default: throw new ArgumentOutOfRangeException(nameof(fieldEmissionGunState), fieldEmissionGunState, null);
            }
        }
        
    }
}
