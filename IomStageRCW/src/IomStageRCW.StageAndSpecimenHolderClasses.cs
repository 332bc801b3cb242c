namespace IomStageRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// 
	///             Represents the state of the specimen holder exchange element.
	///         
	/// </summary>
	public enum SpecimenHolderExchangeState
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
		specimenExchangeStateActivatingClipper = 5,
		specimenExchangeStateError = 6,
		specimenExchangeStateIdle = 7,
		specimenExchangeStateLoadingHolder = 8,
		specimenExchangeStateUnloadingHolder = 9
	}
	
	/// <summary>
	/// 
	///              Implements the "ISpecimenHolderExchange" ActiveX Control interface.
	///             
	/// 
	///             Represents a specimen holder exchange element such as an
	/// airlock.
	///
	///         
	/// </summary>
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("481B90B1-EC23-4F10-832B-09AA66284C1D")]
	[ComSourceInterfaces("IomStageRCW.ISpecimenHolderExchangeEvents\0\0")]
	public partial class SpecimenHolderExchangeClass : ISpecimenHolderExchange, SpecimenHolderExchange, ISpecimenHolderExchangeEvents_Event
	{
        public virtual extern SpecimenHolderExchangeState State { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		
		/// <summary>
		/// 
		///                 The insert function initiates the insertion of the
		/// specimen holder exchange element inside the column.
		/// The application needs to check the state of the specimen holder exchange element
		/// using the WaitForInsert function after a period of time to check its insertion
		/// progress.
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginInsert();
		
		/// <summary>
		/// 
		///                 The retract function initiates the removal of the specimen
		/// holder exchange element from the column.
		/// The application needs to check the state of the specimen holder exchange element
		/// using the WaitForRetract function after a period of time to check its retraction
		/// progress.
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginRetract();
		
		/// <summary>
		/// 
		///                 The WaitForInsert function gets the current state of the
		/// specimen holder exchange element.
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInsert();
		
		/// <summary>
		/// 
		///                 The WaitForRetract function gets the current state of
		/// the specimen holder exchange element.
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRetract();
	}
	
	
	/// <summary>
	/// 
	///             Implements the "ISpecimenHolderSafety" ActiveX Control interface.
	///             
	/// 
	///             Provides functions and properties to manage the stage.
	///         
	/// </summary>
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B6169098-6B23-4FF8-AFA2-B75D4DDE7BA6")]
	[ComSourceInterfaces("IomStageRCW.ISpecimenHolderSafetyEvents\0\0")]
	public partial class SpecimenHolderSafetyClass : ISpecimenHolderSafety, SpecimenHolderSafety, ISpecimenHolderSafetyEvents_Event
	{
		/// <summary>
		/// Returns the conditions that currently block a holder exchange, as a COM collection. The
		/// implementation lives in the registered COM server; this wrapper only forwards the call
		/// through the runtime callable wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISpecimenHolderExchangeWarningCollection GetExchangeWarnings();
	}
	
	
	/// <summary>
	/// 
	///              Implements the "IStage" ActiveX Control interface.
	///             
	/// 
	///                 Provides functions and properties to manage the stage.
	///         
	/// </summary>
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("70F742C0-1BAA-4590-B243-D2C80AF75973")]
	[ComSourceInterfaces("IomStageRCW.IStageEvents\0\0")]
	public partial class StageClass : IStage, Stage // IStageEvents_Event left out: its SelectHolder event and IStage.SelectHolder cannot share the name in C#
	{
		
		/// <summary>
		/// 
		///                 Move to the chosen position with the chosen axis using the chosen speed.
		///             
		/// 
		///                 The stage provides command to move to a specific position,
		/// defined by any combination of 5 axis values.
		/// A bit mask specifies, which axes should be moved. The speed and state are maintained as
		/// behavior properties across calls.
		///             
		/// 
		///                 The stage position structure contains the following axis
		/// values: X, Y, Z, Alpha, and Beta.
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SafeMove([In(), MarshalAs(UnmanagedType.Interface)] StagePosition pPosition,
		[In()] int axisMask);
		
		/// <summary>
		/// 
		///                 Move to the chosen position with the chosen axis using the chosen speed.
		///             
		/// 
		///                 The stage provides command to move to a specific position,
		/// defined by any combination of 5 axis values.
		/// A bit mask specifies, which axes should be moved. The speed and state are maintained as
		/// behavior properties across calls.
		///             
		/// 
		///                 The stage position structure contains the following axis
		/// values: X, Y, Z, Alpha, and Beta.
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Move([In(), MarshalAs(UnmanagedType.Interface)] StagePosition pPosition,
		[In()] int axisMask);
		
		/// <summary>
		/// 
		///                 The start jogging axis command moves the specified axis at a speed specified by the speed parameter.
		///             
		/// 
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartJoggingAxis([In()] [ComAliasName("IomStageRCW.enStageAxis")] enStageAxis ax, [In()] double speed);
		
		/// <summary>
		/// 
		///                 The stop jogging axis command stops the specified axis moving.
		///             
		/// 
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StopJoggingAxis([In()] [ComAliasName("IomStageRCW.enStageAxis")] enStageAxis ax);

		/// <summary>
		/// Starts oscillating the alpha axis with the given amplitude. While it runs the stage
		/// reports the Wobbling state, so it has to be stopped with StopAlphaWobbler before the
		/// stage returns to Ready.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartAlphaWobbler([In()] double amplitude);
		
		/// <summary>
		/// Ends a wobble started by StartAlphaWobbler. Call it before issuing moves or a holder
		/// exchange, because a wobbling stage is not in the Ready state.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StopAlphaWobbler();
		
		/// <summary>
		/// Selects the holder by type only, as an enHolderType value. SelectSpecimenHolder instead
		/// passes a full holder object with its device-specific and clip information.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SelectHolder([In()] [ComAliasName("IomStageRCW.enHolderType")] enHolderType HolderType);
		
		/// <summary>
		/// Switches a flip-flop holder between its two positions. Pass enFlipFlopState_Flip (0) or
		/// enFlipFlopState_Flop (1); the enum defines no other value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void FlipFlop([In()] [ComAliasName("IomStageRCW.enFlipFlopState")] enFlipFlopState flipFlopState);
		
		/// <summary>
		/// 
		///                     Sets the current specimen holder.
		///             
		/// 
		///                     This function is used to set the current, selected specimen holder.
		///                     The specimen holder can be changed at any time. The specimen holder object contains and device individual 
		/// information. The specimen holder is stored in the stage server and is available for all time. The stage server is started
		/// with the microscope server, this means that the specimen holder information is stored also after the restart. There is no need
		/// to set the specimen holder and select it on each startup. Specimen holder objects and informations may stay persistent, when the
		/// stage is a motoried one.
		///             
		/// 
		///                     If the selected specimen holder is not compatible with the connected stage, 
		/// E_STAGESELECTSPECIMENHOLDER_FAILED is returned.
		///             
		/// 
		///                 The specimen holder now contains the clip information. This clip information can be used to check if a specimen
		/// holder is inside the stage.
		///             
		/// 
		///                 Please refer to the <a class="groupLink" href="Specimen_2010710c.htm">Specimen group</a> for additional 
		/// information about specimen holders, related functionalities and clipping.
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SelectSpecimenHolder([In()] [MarshalAs(UnmanagedType.Interface)] SpecimenHolder pVal);
		
		/// <summary>
		/// 
		///                     Returns the current stage position.
		///             
		/// 
		///                     The function returns the current stage position.
		///                     
		/// 
		///                     The position which is returned depends on the selected holder and its configuration.
		///             
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern StagePosition MeasurePosition();
		
		/// <summary>
		/// 
		///                     Enables the stage control logic.
		///             
		/// 
		///                     Normally the control logic for each stage type is enabled. This function can be 
		/// used to enable the stage control logic manually.
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Enable();
		
		/// <summary>
		/// 
		///                     Disables the stage control logic.
		///             
		/// 
		///                     Normally the control logic for each stage type is enabled. This function can be used 
		/// to turn off the stage control manually. This function is for example valid when using a Gonio Rotation stage. 
		/// In this case the rotation stage is driven by a second signal generator. The stage control logic has to be inhibited to prevent complains about 
		/// deviation between position requests and holder position.
		///         
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Disable();
		
		/// <summary>
		/// Moves toward the given position at the given speed. Unlike Move and SafeMove, it takes a
		/// single enStageAxis value instead of an int mask, so any combined axis bits must still be
		/// valid for that enum parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MoveWithSpeed([In(), MarshalAs(UnmanagedType.Interface)] StagePosition pPosition, [In()] [ComAliasName("IomStageRCW.enStageAxis")] enStageAxis axis, [In()] double speed);
	}
}
