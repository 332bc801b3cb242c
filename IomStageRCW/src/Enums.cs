namespace IomStageRCW
{
	using System;
	
	/// <summary>
	/// Interface-definition form of enMeasurementUnitType. The numbering must stay identical to the
	/// public enum, because values cross the COM boundary as plain integers.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0000_0000_0001
	{
		/// <summary>
		/// Zero marks a unit that has not been set, so a default-initialized value reads as Unknown
		/// and never as a real unit.
		/// </summary>
		enMeasurementUnitType_Unknown = 0,
		enMeasurementUnitType_Meters = 1,
		enMeasurementUnitType_Radians = 2,
	}
	
	/// <summary>
	/// Interface-definition form of enHolderType. Keep the values aligned with the public enum,
	/// which relies on implicit numbering from 0 to 5.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0000_0000_0002
	{
		enHolderType_Unknown = 0,
		enHolderType_SingleTilt = 1,
		enHolderType_DoubleTilt = 2,
		enHolderType_Polara = 3,
		enHolderType_DualAxis = 4,
		enHolderType_RotationAxis = 5,
	}
	
	/// <summary>
	/// Interface-definition form of enHolderAxisType, numbered 0 to 3 to match the public enum.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0000_0000_0003
	{
		enHolderAxisType_Unknown = 0,
		enHolderAxisType_None = 1,
		enHolderAxisType_Manual = 2,
		enHolderAxisType_Motorized = 3,
	}
	
	/// <summary>
	/// Interface-definition form of enHolderAxisMovement. The member name FilpFlop is spelled the
	/// same way in both enums and is used as it stands.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0000_0000_0004
	{
		enHolderAxisMovement_Unknown = 0,
		enHolderAxisMovement_SingleTilt = 1,
		enHolderAxisMovement_DoubleTilt = 2,
		enHolderAxisMovement_FilpFlop = 3,
		enHolderAxisMovement_Rotation = 4,
	}
	
	/// <summary>
	/// Interface-definition form of enStageState. Disabled is 0, so an uninitialized state value
	/// reads as Disabled, not Ready.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0000_0000_0005
	{
		/// <summary>
		/// Stage disabled.
		/// </summary>
		enStageState_Disabled = 0,
		enStageState_Ready = 1,
		enStageState_Moving = 2,
		enStageState_Wobbling = 3,
		enStageState_NotReady = 4,
	}
	
	/// <summary>
	/// Axis selector bits, one power of two per axis, so masks can be combined with OR. For
	/// example, x|y|z is 1+2+4 = 7, and all five axes together make 31.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0000_0000_0006
	{
		enStageAxis_x = 1,
		enStageAxis_y = 2,
		enStageAxis_z = 4,
		enStageAxis_a = 8,
		enStageAxis_b = 16,
	}
	
	/// <summary>
	/// Interface-definition form of enFlipFlopState, with only two states, 0 and 1.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0000_0000_0007
	{
		enFlipFlopState_Flip = 0,
		enFlipFlopState_Flop = 1,
	}
	
	/// <summary>
	/// Interface-definition form of SpecimenHolderExchangeState. It has the same five values, 0 to
	/// 4, as the enum declared in IomStageRCW.cs.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0000_0000_0008
	{
		/// <summary>
		/// The state of the specimen holder exchange element is unknown.
		/// </summary>
		SpecimenHolderState_Unknown = 0,
		
		/// <summary>
		/// The specimen holder is retracted.
		/// </summary>
		SpecimenHolderState_Retracted = 1,
		
		/// <summary>
		/// The specimen holder is retracting.
		/// </summary>
		SpecimenHolderState_Retracting = 2,
		
		/// <summary>
		/// The specimen holder is inserted.
		/// </summary>
		SpecimenHolderState_Inserted = 3,
		
		/// <summary>
		/// The specimen holder is inserting.
		/// </summary>
		SpecimenHolderState_Inserting = 4,
	}
	
	/// <summary>
	/// Service axis bits. The first five match enStageAxis bit for bit (1 to 0x10), and the extra
	/// devices continue from 0x20 up to 0x400, so one mask can hold all eleven.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0000_0000_0009
	{
		StageServiceAxis_x = 0x1,
		StageServiceAxis_y = 0x2,
		StageServiceAxis_z = 0x4,
		StageServiceAxis_a = 0x8,
		StageServiceAxis_b = 0x10,
		StageServiceAxis_t1 = 0x20,
		StageServiceAxis_t2 = 0x40,
		StageServiceAxis_t3 = 0x80,
		StageServiceAxis_rxil = 0x100,
		StageServiceAxis_ir = 0x200,
		StageServiceAxis_bv = 0x400,
	}
	
	/// <summary>
	/// HRESULT codes returned by failed moves. Each value is negative, so the severity bit is set,
	/// and the codes are consecutive from -2133000191 to -2133000185. When a COMException is
	/// caught, its HResult can be compared against these values.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0000_0000_0010
	{
		/// <summary>
		/// MOVE TRACKING ERROR
		/// </summary>
		E_MOVE_TRACKING_ERROR = -2133000191,
		E_MOVE_RANGE_ERROR = -2133000190,
		E_MOVE_TIMEOUT = -2133000189,
		E_MOVE_TOUCH_ALARM = -2133000188,
		E_MOVE_INVALID_STATE = -2133000187,
		E_MOVE_UNEXPECTED = -2133000186,
		E_MOVE_SETTLING_TIMEOUT = -2133000185,
	}
	
	/// <summary>
	/// Interface-definition form of enDetectionResult. NoHolder (1) means detection ran and found
	/// nothing, whereas NoDetection (2) means detection was not possible at all.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0001_0081_0001
	{
		enDetectionResult_DetectedHolder = 0,
		enDetectionResult_NoHolder = 1,
		enDetectionResult_NoDetection = 2,
	}
	
	/// <summary>
	/// Interface-definition form of the exchange warning IDs. The numbering 0 to 7 must match the
	/// implicit numbering of enSpecimenHolderExchangeWarningId.
	/// </summary>
	public enum __MIDL___MIDL_itf_IomStage_0001_0084_0001
	{
		enSpecimenHolderExchangeWarningId_AirlockCycle = 0,
		enSpecimenHolderExchangeWarningId_BetaAxisTilt = 1,
		enSpecimenHolderExchangeWarningId_StageNotReady = 2,
		enSpecimenHolderExchangeWarningId_StageLocked = 3,
		enSpecimenHolderExchangeWarningId_StageDisabled = 4,
		enSpecimenHolderExchangeWarningId_VacuumNotReady = 5,
		enSpecimenHolderExchangeWarningId_ColumnValvesOpenAndNoHolder = 6,
		enSpecimenHolderExchangeWarningId_ClientRequest = 7,
	}
	
	/// <summary>
	/// 
	///             The detection result.
	///         
	/// </summary>
	public enum enDetectionResult
	{
		
		/// <summary>
		/// A holder could be detected.
		/// </summary>
		enDetectionResult_DetectedHolder,
		
		/// <summary>
		/// No holder could be detected.
		/// </summary>
		enDetectionResult_NoHolder,
		
		/// <summary>
		/// There was no detection possible.
		/// </summary>
		enDetectionResult_NoDetection,
		eDetected = 3,
		eNotAvailable = 4,
		eNotDetected = 5
	}
	
	/// <summary>
	/// 
	///             FlipFlop State structure.
	///         
	/// </summary>
	public enum enFlipFlopState
	{
		
		/// <summary>
		/// Flip position
		/// </summary>
		enFlipFlopState_Flip,
		
		/// <summary>
		/// Flop position
		/// </summary>
		enFlipFlopState_Flop,
	}
	
	/// <summary>
	/// 
	///             The HolderAxisType enumeration specifies
	/// whether a holder supports a given axis at all,
	/// and – in case it does – whether it is manual
	/// or  motorized.
	///         
	/// </summary>
	public enum enHolderAxisType
	{
		
		/// <summary>
		/// Not initialized
		/// </summary>
		enHolderAxisType_Unknown,
		
		/// <summary>
		/// The holder does not support the actual axis.
		/// </summary>
		enHolderAxisType_None,
		
		/// <summary>
		/// The holder supports the actual axis; this axis has to be moved manually.
		/// </summary>
		enHolderAxisType_Manual,
		
		/// <summary>
		/// The holder supports the actual axis; this axis is driven by the stage.
		/// </summary>
		enHolderAxisType_Motorized,
		enHolderAxisTypeBeta = 4,
		holderAxisTypeNone = enHolderAxisType_None,
		holderAxisTypeX = 5,
		holderAxisTypeY = 6,
		holderAxisTypeZ = 7
	}
	
	/// <summary>
	/// 
	///             HolderType structure.
	///         
	/// </summary>
	public enum enHolderType
	{
		
		/// <summary>
		/// Not initialized
		/// </summary>
		enHolderType_Unknown,
		
		/// <summary>
		/// Single Tilt Holder
		/// </summary>
		enHolderType_SingleTilt,
		
		/// <summary>
		/// Double Tilt Holder
		/// </summary>
		enHolderType_DoubleTilt,
		
		/// <summary>
		/// Polara Flip Flop Holder
		/// </summary>
		enHolderType_Polara,
		
		/// <summary>
		/// Double throw holder
		/// </summary>
		enHolderType_DualAxis,
		
		/// <summary>
		/// Implicitly numbered 5, which matches enHolderType_RotationAxis in the
		/// interface-definition enum. Inserting a member above it would shift this value.
		/// </summary>
		enHolderType_RotationAxis,
		holderTypeDiscreteAlpha = 6,
		holderTypeDoubleTilt = enHolderType_DoubleTilt,
		holderTypeSideEntryCryoHolder = 7,
		holderTypeSideEntryHeatingHolder = 8,
		holderTypeSingleTilt = enHolderType_SingleTilt,
		holderTypeVacuumTransferCryoHolder = 9
	}
	
	/// <summary>
	/// 
	///             Represents the movement type.
	///             
	/// 
	///                 The holder can either provide no movement at all, single tilt type of movement,
	///  double tilt type of movement, flip flop movement type, or it can provide
	///  rotation axes.
	///         
	/// </summary>
	public enum enHolderAxisMovement
	{
		
		/// <summary>
		/// Not initialized
		/// </summary>
		enHolderAxisMovement_Unknown,
		
		/// <summary>
		/// The holder can be tilted along one axis, but without movement
		/// along the other axis.
		/// </summary>
		enHolderAxisMovement_SingleTilt,
		
		/// <summary>
		/// Double Axis Tilt Holder
		/// </summary>
		enHolderAxisMovement_DoubleTilt,
		
		/// <summary>
		/// Polara Flip Flop Holder
		/// </summary>
		enHolderAxisMovement_FilpFlop,
		
		/// <summary>
		/// Implicitly numbered 4. The order of these members defines their integer values, so
		/// reordering them would break the mapping across COM.
		/// </summary>
		enHolderAxisMovement_Rotation,
		holderAxisMovementTilt1 = 5,
		holderAxisMovementTilt2 = 6,
		holderAxisMovementX = 7,
		holderAxisMovementY = 8,
		holderAxisMovementZ = 9
	}
	
	/// <summary>
	/// 
	///             The enMeasurementUnitType enumeration specifies the
	/// unit type used by stage and stage holder class objects.
	///         
	/// </summary>
	public enum enMeasurementUnitType
	{
		
		/// <summary>
		/// Unknown measurement type.
		/// </summary>
		enMeasurementUnitType_Unknown,
		
		/// <summary>
		/// Distance in meters.
		/// </summary>
		enMeasurementUnitType_Meters,
		
		/// <summary>
		/// Angle in rad.
		/// </summary>
		enMeasurementUnitType_Radians,
	}
	
	/// <summary>
	/// Reasons that block a holder exchange, as reported in the warning collection returned by
	/// GetExchangeWarnings. The values are implicit from 0 to 7, so the member order is
	/// significant.
	/// </summary>
	public enum enSpecimenHolderExchangeWarningId
	{
		/// <summary>
		/// Value 0, so a default-initialized warning ID reads as AirlockCycle, not as "no warning".
		/// </summary>
		enSpecimenHolderExchangeWarningId_AirlockCycle,
		enSpecimenHolderExchangeWarningId_BetaAxisTilt,
		enSpecimenHolderExchangeWarningId_StageNotReady,
		enSpecimenHolderExchangeWarningId_StageLocked,
		enSpecimenHolderExchangeWarningId_StageDisabled,
		enSpecimenHolderExchangeWarningId_VacuumNotReady,
		enSpecimenHolderExchangeWarningId_ColumnValvesOpenAndNoHolder,
		/// <summary>
		/// Value 7, the last member. Any new warning ID must be appended after it so that the
		/// existing numbers stay the same.
		/// </summary>
		enSpecimenHolderExchangeWarningId_ClientRequest,
		specimenHolderExchangeWarningHolderNotRetractable = 8,
		specimenHolderExchangeWarningHolderTypeNotSupported = 9,
		specimenHolderExchangeWarningRaisedSideEntryCryoHolder = 10,
		specimenHolderExchangeWarningRaisedSideEntryHeatingHolder = 11,
		specimenHolderExchangeWarningRaisedStagePositionA = 12,
		specimenHolderExchangeWarningRaisedTilt = 13,
		specimenHolderExchangeWarningRaisedVacuumTransferCryoHolder = 14,
		specimenHolderExchangeWarningWaitingForTipRetraction = 15
	}
	
	/// <summary>
	/// 
	///             Represents all stage states used by the RxIlStageServer Class objects.
	///         
	/// </summary>
	public enum enStageState
	{
		
		/// <summary>
		/// The stage is disabled. In this state the trunk voltage will be turned off and the stage is
		///  safe to work with.
		///             
		/// </summary>
		enStageState_Disabled,
		
		/// <summary>
		/// The stage is ready and is waiting for stage command. Default default state for the Stage class.
		///             
		/// </summary>
		enStageState_Ready,
		
		/// <summary>
		/// The stage control logic is working currently.
		///             
		/// </summary>
		enStageState_Moving,
		
		/// <summary>
		/// The stage is wobbled.
		///             
		/// </summary>
		enStageState_Wobbling,
		
		/// <summary>
		/// The stage is not ready. This can have different reasons, usually this
		/// means the stage is not power supplied.
		///         
		/// </summary>
		enStageState_NotReady,
		eStageAborting = 5,
		eStageError = 6,
		eStageMoving = enStageState_Moving,
		eStageReady = enStageState_Ready,
		eStageWaitingForDeviceReady = 7,
		enStageStateDisabled = enStageState_Disabled
	}
	
	/// <summary>
	/// 
	///             Stage axes bit mask.
	///         
	/// </summary>
	public enum enStageAxis
	{
		
		/// <summary>
		/// X axis selector bit
		/// </summary>
		enStageAxis_x = 0x1,
		
		/// <summary>
		/// Y axis selector bit
		/// </summary>
		enStageAxis_y = 0x2,
		
		/// <summary>
		/// Z axis selector bit
		/// </summary>
		enStageAxis_z = 0x4,
		
		/// <summary>
		/// Alpha axis selector bit
		/// </summary>
		enStageAxis_a = 0x8,
		
		/// <summary>
		/// Beta axis selector bit
		/// </summary>
		enStageAxis_b = 0x10,
		eAxisA = enStageAxis_a,
		eAxisB = enStageAxis_b,
		eAxisX = enStageAxis_x,
		eAxisY = enStageAxis_y,
		eAxisZ = enStageAxis_z,
		enStageAxisA = enStageAxis_a,
		enStageAxisB = enStageAxis_b,
		enStageAxisX = enStageAxis_x,
		enStageAxisY = enStageAxis_y,
		enStageAxisZ = enStageAxis_z
	}
	
	/// <summary>
	/// 
	///             The stage axes values used in Stage Service commands.
	///         
	/// </summary>
	public enum StageServiceAxis
	{
		
		/// <summary>
		/// X axis selector bit.
		/// </summary>
		StageServiceAxis_x = 0x1,
		
		/// <summary>
		/// Y axis selector bit.
		/// </summary>
		StageServiceAxis_y = 0x2,
		
		/// <summary>
		/// Z axis selector bit.
		/// </summary>
		StageServiceAxis_z = 0x4,
		
		/// <summary>
		/// Alpha axis selector bit.
		/// </summary>
		StageServiceAxis_a = 0x8,
		
		/// <summary>
		/// Beta axis selector bit.
		/// </summary>
		StageServiceAxis_b = 0x10,
		
		/// <summary>
		/// SEM column specimen stage exchange.
		/// </summary>
		StageServiceAxis_t1 = 0x20,
		
		/// <summary>
		/// SEM Plasma cleaner (plasma cleaning).
		/// </summary>
		StageServiceAxis_t2 = 0x40,
		
		/// <summary>
		/// SEM load lock chamber specimen exchange.
		/// </summary>
		StageServiceAxis_t3 = 0x80,
		
		/// <summary>
		/// Rotation axis for OR flip in and out.
		/// </summary>
		StageServiceAxis_rxil = 0x100,
		
		/// <summary>
		/// Inert reservoir eject order.
		/// </summary>
		StageServiceAxis_ir = 0x200,
		
		/// <summary>
		/// Venting valve open / close.
		/// </summary>
		StageServiceAxis_bv = 0x400,
	}
	/// <summary>
	/// Axis selector bits of the piezo stage, one per axis; the same bits as enStageAxis.
	/// </summary>
	public enum enAxisBits
	{
		X = 0x1,
		Y = 0x2,
		Z = 0x4,
		A = 0x8,
		B = 0x10,
	}
}
