/*
 * Declares the integer enumerations that the gun and source interfaces in this namespace exchange
 * over COM. They cover source and gun types, power, high-tension, emission and flashing states,
 * error results and event dispatch ids. Most named enums, such as enHighTensionState, have a twin
 * whose name begins __MIDL___MIDL_itf_IomGun and which repeats the same member names in the same
 * order, so both give each name the same value. Several named enums go past their twin with extra
 * members that either take new values or alias an earlier one. An explicit cast between a twin
 * pair therefore keeps the member name only for values the twin declares.
 */
using System.Security;

namespace IomGunRCW
{
	/// <summary>
	/// Matches the first two members of enSourceType by name and value: Thermionic is 0 and
	/// FieldEmission is 1.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomGun_0001_0110_0001
	{
		enSourceType_Thermionic,
		enSourceType_FieldEmission
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0117_0001
	{
		enSourceWobblerState_Off,
		enSourceWobblerState_On
	}

	public enum enEmitterType
	{
		enEmitterType_Tungsten,
		enEmitterType_Lab6
	}

	public enum enFegFlashingType
	{
		enFegFlashingType_None,
		enFegFlashingType_HighTemperature,
		enFegFlashingType_LowTemperature,
		/// <summary>
		/// The explicit values continue after the implicit 0 to 2, so all five names hold different
		/// values and neither of these aliases the HighTemperature or LowTemperature member.
		/// </summary>
		FegFlashingHigh = 3,
		FegFlashingLow = 4
	}

	public enum enFieldEmissionGunState
	{
		enFieldEmissionGunState_PowerOff,
		enFieldEmissionGunState_PoweringOff,
		enFieldEmissionGunState_PowerOn,
		enFieldEmissionGunState_PoweringOn,
		enFieldEmissionGunState_RampingUp,
		enFieldEmissionGunState_RampingDown,
		enFieldEmissionGunState_Operate,
		enFieldEmissionGunState_Error,
		/// <summary>
		/// From here on every value is explicit: 8 to 13 are new states, while the RampingDown and
		/// RampingUp names reuse 5 and 4, so Enum.ToString on 4 or 5 may return either name of the
		/// pair.
		/// </summary>
		FieldEmissionGunStateInitialized = 8,
		FieldEmissionGunStateRampingDown = enFieldEmissionGunState_RampingDown,
		FieldEmissionGunStateRampingUp = enFieldEmissionGunState_RampingUp,
		FieldEmissionGunStateSystemError = 9,
		FieldEmissionGunStateUndefined = 10,
		FieldEmissionGunStateVGunOff = 11,
		FieldEmissionGunStateVGunOn = 12,
		FieldEmissionGunStateVGunStandby = 13
	}

	public enum enFieldEmissionGunTipType
	{
		enFieldEmissionGunTipType_CFEG,
		enFieldEmissionGunTipType_SFEG,
		enFieldEmissionGunTipType_XFEG,
		/// <summary>
		/// The values 3 to 5 follow XFEG at 2, while enCFEG shares 0 with the CFEG member.
		/// </summary>
		TipType_ZrO12KwireType = 3,
		TipType_ZrO12kDisc = 4,
		TipType_ZrO1SingleCrystal = 5,
		enCFEG = enFieldEmissionGunTipType_CFEG
	}

	public enum enFieldEmissionSourceAlignmentsState
	{
		enFieldEmissionSourceAlignmentsState_Off,
		enFieldEmissionSourceAlignmentsState_Service,
		enFieldEmissionSourceAlignmentsState_TipIgpStarting,
		enFieldEmissionSourceAlignmentsState_TipIgpOn,
		enFieldEmissionSourceAlignmentsState_WarmStart,
		enFieldEmissionSourceAlignmentsState_ColdStart,
		enFieldEmissionSourceAlignmentsState_Operate,
		enFieldEmissionSourceAlignmentsState_Standby,
		enFieldEmissionSourceAlignmentsState_Shutdown,
		/// <summary>
		/// The extra states are not in value order: EmissionOff is 16 while EmissionOn through
		/// SwitchingPower take 9 to 15, and the Off name shares 0, so the enum names every value
		/// from 0 to 16.
		/// </summary>
		FieldEmissionSourceAlignmentsStateEmissionOff = 16,
		FieldEmissionSourceAlignmentsStateEmissionOn = 9,
		FieldEmissionSourceAlignmentsStateEmissionOnRequest = 10,
		FieldEmissionSourceAlignmentsStateEmissionOnSwitchingSupplies = 11,
		FieldEmissionSourceAlignmentsStateError = 12,
		FieldEmissionSourceAlignmentsStateHighVoltageOff = 13,
		FieldEmissionSourceAlignmentsStateHighVoltageOn = 14,
		FieldEmissionSourceAlignmentsStateOff = enFieldEmissionSourceAlignmentsState_Off,
		FieldEmissionSourceAlignmentsStateSwitchingPower = 15
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0120_0001
	{
		enFieldEmissionSourceAlignmentsState_Off,
		enFieldEmissionSourceAlignmentsState_Service,
		enFieldEmissionSourceAlignmentsState_TipIgpStarting,
		enFieldEmissionSourceAlignmentsState_TipIgpOn,
		enFieldEmissionSourceAlignmentsState_WarmStart,
		enFieldEmissionSourceAlignmentsState_ColdStart,
		enFieldEmissionSourceAlignmentsState_Operate,
		enFieldEmissionSourceAlignmentsState_Standby,
		enFieldEmissionSourceAlignmentsState_Shutdown
	}

	public enum enFieldEmissionSourceState
	{
		enFieldEmissionSourceState_Off,
		enFieldEmissionSourceState_Starting,
		enFieldEmissionSourceState_Stopping,
		enFieldEmissionSourceState_Ready,
		enFieldEmissionSourceState_Standby,
		/// <summary>
		/// The values 5 to 8 continue after Standby at 4, and the last name aliases 0.
		/// </summary>
		FieldEmissionSourceInTransition = 5,
		FieldEmissionSourceStateError = 6,
		FieldEmissionSourceStateHighVoltageOff = 7,
		FieldEmissionSourceStateHighVoltageOn = 8,
		FieldEmissionSourceStateOff = enFieldEmissionSourceState_Off
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0116_0001
	{
		enFieldEmissionSourceState_Off,
		enFieldEmissionSourceState_Starting,
		enFieldEmissionSourceState_Stopping,
		enFieldEmissionSourceState_Ready,
		enFieldEmissionSourceState_Standby
	}

	public enum enGunType
	{
		enGunType_FEG,
		enGunType_Thermionic
	}

	public enum enHighTensionAlignmentsState
	{
		enHighTensionAlignmentsState_Off,
		enHighTensionAlignmentsState_Ready,
		enHighTensionAlignmentsState_On
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0112_0001
	{
		enHighTensionAlignmentsState_Off,
		enHighTensionAlignmentsState_Ready,
		enHighTensionAlignmentsState_On
	}

	public enum enHighTensionState
	{
		/// <summary>
		/// Error is declared first, so it is 0 and the default value of this enum is Error, not
		/// Off.
		/// </summary>
		enHighTensionState_Error,
		enHighTensionState_Off,
		enHighTensionState_On
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0092_0001
	{
		enHighTensionState_Error,
		enHighTensionState_Off,
		enHighTensionState_On
	}

	public enum enHighVoltageState
	{
		enHighVoltageState_Off,
		enHighVoltageState_On,
		/// <summary>
		/// Three names alias 0 and one aliases 1, so the enum holds only the two values 0 and 1.
		/// </summary>
		HighVoltageStateOff = enHighVoltageState_Off,
		HighVoltageStateOn = enHighVoltageState_On,
		enHighVoltageOff = enHighVoltageState_Off
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0110_0002
	{
		enHighVoltageState_Off,
		enHighVoltageState_On
	}

	public enum enOperableStatus
	{
		enOperableStatus_NonOperable,
		enOperableStatus_Operable
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0086_0001
	{
		enOperableStatus_NonOperable,
		enOperableStatus_Operable
	}

	public enum enPostFlashingAction
	{
		enPostFlashingAction_RestoreOptimalExtractorVoltage,
		enPostFlashingAction_RestoreOptimalBeamCurrent
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0098_0001
	{
		enPostFlashingAction_RestoreOptimalExtractorVoltage,
		enPostFlashingAction_RestoreOptimalBeamCurrent
	}

	public enum enSourceState
	{
		enSourceState_NotEmitting,
		enSourceState_Emitting,
		enSourceState_Busy,
		enSourceState_BusyWithStarting,
		enSourceState_BusyWithStopping
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0104_0001
	{
		enSourceState_NotEmitting,
		enSourceState_Emitting,
		enSourceState_Busy,
		enSourceState_BusyWithStarting,
		enSourceState_BusyWithStopping
	}

	public enum enSourceType
	{
		enSourceType_Thermionic,
		enSourceType_FieldEmission,
		/// <summary>
		/// After the two aliases, the explicit values 2 to 5 follow, so the two-member twin enum
		/// names only 0 and 1 of the six values here.
		/// </summary>
		SourceTypeFieldEmission = enSourceType_FieldEmission,
		SourceTypeThermionic = enSourceType_Thermionic,
		enFieldEmissionGun = 2,
		enGun = 3,
		enThermionicGun = 4,
		fe = 5
	}

	public enum enSourceWobblerState
	{
		enSourceWobblerState_Off,
		enSourceWobblerState_On
	}

	public enum enIomGunErrorCodes
	{
		/// <summary>
		/// The values are negative 32-bit ints and are not consecutive, so each one is tested on
		/// its own, for example against the int ErrorCode of a COMException raised by a failed
		/// call, rather than as a range.
		/// </summary>
		E_OUT_OF_RANGE = -2147155973,
		E_NOT_SUPPORTED = -2147155972,
		E_NOT_ALLOWED = -2147155969,
		E_WAIT_TIMEOUT = -2147155962
	}

	public enum __MIDL___MIDL_itf_IomGun_0000_0000_0001
	{
		enFegFlashingType_None,
		enFegFlashingType_HighTemperature,
		enFegFlashingType_LowTemperature
	}

	public enum __MIDL___MIDL_itf_IomGun_0000_0000_0002
	{
		enGunType_FEG,
		enGunType_Thermionic
	}

	public enum __MIDL___MIDL_itf_IomGun_0000_0000_0003
	{
		enFieldEmissionGunTipType_CFEG,
		enFieldEmissionGunTipType_SFEG,
		enFieldEmissionGunTipType_XFEG
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0075_0001
	{
		enFieldEmissionGunState_PowerOff,
		enFieldEmissionGunState_PoweringOff,
		enFieldEmissionGunState_PowerOn,
		enFieldEmissionGunState_PoweringOn,
		enFieldEmissionGunState_RampingUp,
		enFieldEmissionGunState_RampingDown,
		enFieldEmissionGunState_Operate,
		enFieldEmissionGunState_Error
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0107_0001
	{
		E_OUT_OF_RANGE = -2147155973,
		E_NOT_SUPPORTED = -2147155972,
		E_NOT_ALLOWED = -2147155969,
		E_WAIT_TIMEOUT = -2147155962
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0118_0001
	{
		/// <summary>
		/// Starts at 1, not 0, so the next two members are 2 and 3; the ISourceWobblerEvents name
		/// matches the event interface that coSourceWobblerClass lists in its ComSourceInterfaces
		/// attribute.
		/// </summary>
		dispid_ISourceWobblerEvents_SourceWobblerStateChanged = 1,
		dispid_ISourceWobblerEvents_SourceWobblerAmplitudeChanged,
		dispid_ISourceWobblerEvents_SourceWobblerFrequencyChanged
	}

	public enum __MIDL___MIDL_itf_IomGun_0001_0113_0001
	{
		enEmitterType_Tungsten,
		enEmitterType_Lab6
	}
}
