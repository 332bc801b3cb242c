/*
 * Converts stage, holder, specimen-exchange and user-door values between the IomStageRCW and
 * IomUserDoorHatchRCW COM types and the Omp interface types. Most members are one-to-one enum
 * switches that throw ArgumentOutOfRangeException for unlisted values. Positions and velocities
 * convert in both directions. The COM-to-Omp methods build the value inside a delegate passed to
 * ReleaseCOMInstance and forward releaseSource to it. The Omp-to-COM methods create a new COM
 * class and return it wrapped in an IDisposable from ToDisposableCOMInstance. Velocity x, y and z
 * are multiplied by the per-axis piezo direction constants both ways, while positions copy all
 * five axes unchanged.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.SharedObjects;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.OneOmp.IOM4.Extensions
{
	public static class StageConversions
	{
		/// <summary>
		/// Six holder types map by name. Any other holder type reported by the COM side throws.
		/// </summary>
		public static Holder ToOmpHolder(this IomStageRCW.enHolderType holderType)
		{
			switch (holderType)
			{
				case IomStageRCW.enHolderType.holderTypeSingleTilt:
					return Holder.SingleTilt;
				case IomStageRCW.enHolderType.holderTypeDoubleTilt:
					return Holder.DoubleTilt;
				case IomStageRCW.enHolderType.holderTypeSideEntryCryoHolder:
					return Holder.SideEntryCryoHolder;
				case IomStageRCW.enHolderType.holderTypeVacuumTransferCryoHolder:
					return Holder.VacuumTransferCryoHolder;
				case IomStageRCW.enHolderType.holderTypeSideEntryHeatingHolder:
					return Holder.SideEntryHeatingHolder;
				case IomStageRCW.enHolderType.holderTypeDiscreteAlpha:
					return Holder.DiscreteAlpha;
				default:
					throw new ArgumentOutOfRangeException(nameof(holderType), holderType, null);
			}
		}

	    /// <summary>
	    /// holderAxisTypeNone becomes NoAxis, and the X, Y and Z holder axes map to the matching
	    /// stage-axis values.
	    /// </summary>
	    public static HolderAxisType ToOmpHolderAxisType(this IomStageRCW.enHolderAxisType axisType)
	    {
		    switch (axisType)
		    {
			    case IomStageRCW.enHolderAxisType.holderAxisTypeNone:
				    return HolderAxisType.NoAxis;
			    case IomStageRCW.enHolderAxisType.holderAxisTypeX:
				    return HolderAxisType.XStageAxis;
			    case IomStageRCW.enHolderAxisType.holderAxisTypeY:
				    return HolderAxisType.YStageAxis;
			    case IomStageRCW.enHolderAxisType.holderAxisTypeZ:
				    return HolderAxisType.ZStageAxis;
			    default:
				    throw new ArgumentOutOfRangeException(nameof(axisType), axisType, null);
		    }
	    }

	    /// <summary>
	    /// Maps the five holder movement axes by name, and the two tilts keep their numbering:
	    /// Tilt1 goes to Tilt1 and Tilt2 goes to Tilt2.
	    /// </summary>
	    public static HolderAxisMovement ToOmpHolderAxisMovement(this IomStageRCW.enHolderAxisMovement axisMovement)
	    {
		    switch (axisMovement)
		    {
			    case IomStageRCW.enHolderAxisMovement.holderAxisMovementX:
				    return HolderAxisMovement.X;
			    case IomStageRCW.enHolderAxisMovement.holderAxisMovementY:
				    return HolderAxisMovement.Y;
			    case IomStageRCW.enHolderAxisMovement.holderAxisMovementZ:
				    return HolderAxisMovement.Z;
			    case IomStageRCW.enHolderAxisMovement.holderAxisMovementTilt2:
				    return HolderAxisMovement.Tilt2;
			    case IomStageRCW.enHolderAxisMovement.holderAxisMovementTilt1:
				    return HolderAxisMovement.Tilt1;
			    default:
				    throw new ArgumentOutOfRangeException(nameof(axisMovement), axisMovement, null);
		    }
	    }

        /// <summary>
        /// Accepts only a mask that names exactly one stage axis and returns the matching COM axis.
        /// For example, XStageAxis gives eAxisX, and AStageAxis gives eAxisA.
        /// </summary>
        public static IomStageRCW.enStageAxis ToIomStageAxis(this StageAxisMask stageAxisMask)
        {
            switch (stageAxisMask)
            {
                case StageAxisMask.XStageAxis:
                    return IomStageRCW.enStageAxis.eAxisX;
                case StageAxisMask.YStageAxis:
                    return IomStageRCW.enStageAxis.eAxisY;
                case StageAxisMask.ZStageAxis:
                    return IomStageRCW.enStageAxis.eAxisZ;
                case StageAxisMask.AStageAxis:
                    return IomStageRCW.enStageAxis.eAxisA;
                case StageAxisMask.BStageAxis:
                    return IomStageRCW.enStageAxis.eAxisB;
                // Every combined mask listed here throws ArgumentException, so a caller holding
                // several axes needs one call per single-axis mask. Mask values in neither group
                // reach the default and throw ArgumentOutOfRangeException instead.
                case StageAxisMask.XAndYStageAxes:
                case StageAxisMask.XAndZStageAxes:
                case StageAxisMask.YAndZStageAxes:
                case StageAxisMask.AAndBStageAxes:
                case StageAxisMask.XAndYAndZStageAxes:
                case StageAxisMask.XAndYAndAStageAxes:
                case StageAxisMask.XAndYAndBStageAxes:
                case StageAxisMask.XAndZAndAStageAxes:
                case StageAxisMask.XAndZAndBStageAxes:
                case StageAxisMask.YAndZAndAStageAxes:
                case StageAxisMask.YAndZAndBStageAxes:
                case StageAxisMask.XAndYAndZAndAStageAxes:
                case StageAxisMask.XAndYAndZAndAAndBStageAxes:
                    throw new ArgumentException("Specifying multiple axes is not supported");
                default:
                    throw new ArgumentOutOfRangeException(nameof(stageAxisMask), stageAxisMask, null);
            }
        }

        /// <summary>
        /// Builds an Omp StagePosition from the five COM coordinates, in the order x, y, z, a and
        /// b, without any scaling. The values are read inside the delegate passed to
        /// ReleaseCOMInstance, and releaseSource, true by default, is forwarded with it.
        /// </summary>
        public static StagePosition ToOmpStagePosition(this IomStageRCW.StagePosition stagePosition, bool releaseSource = true)
        {
            return stagePosition.ReleaseCOMInstance(
                source => new StagePosition(stagePosition.x, stagePosition.y, stagePosition.z,
                    stagePosition.a, stagePosition.b), releaseSource);
        }

        /// <summary>
        /// Five stage states map by name, with eStageMoving becoming MovingStage and eStageReady
        /// becoming StageReady.
        /// </summary>
        public static StageState ToOmpStageState(this IomStageRCW.enStageState stageStage)
        {
            switch (stageStage)
            {
                case IomStageRCW.enStageState.eStageReady:
                    return StageState.StageReady;
                case IomStageRCW.enStageState.eStageMoving:
                    return StageState.MovingStage;
                case IomStageRCW.enStageState.eStageError:
                    return StageState.Error;
                case IomStageRCW.enStageState.eStageAborting:
                    return StageState.Aborting;
                case IomStageRCW.enStageState.eStageWaitingForDeviceReady:
                    return StageState.WaitingForDeviceReady;
                default:
                    throw new ArgumentOutOfRangeException(nameof(stageStage), stageStage, null);
            }
        }

        /// <summary>
        /// Maps the specimen-holder exchange state. The loading and unloading states shorten to
        /// Loading and Unloading, and clipper activation becomes ActivateClipper.
        /// </summary>
        public static AutomatedSpecimenHolderLoadingState ToOmpAutomatedSpecimenHolderLoadingState(this IomStageRCW.SpecimenHolderExchangeState state)
        {
            switch (state)
            {
                case IomStageRCW.SpecimenHolderExchangeState.specimenExchangeStateIdle:
                    return AutomatedSpecimenHolderLoadingState.Idle;
                case IomStageRCW.SpecimenHolderExchangeState.specimenExchangeStateError:
                    return AutomatedSpecimenHolderLoadingState.Error;
                case IomStageRCW.SpecimenHolderExchangeState.specimenExchangeStateLoadingHolder:
                    return AutomatedSpecimenHolderLoadingState.Loading;
                case IomStageRCW.SpecimenHolderExchangeState.specimenExchangeStateUnloadingHolder:
                    return AutomatedSpecimenHolderLoadingState.Unloading;
                case IomStageRCW.SpecimenHolderExchangeState.specimenExchangeStateActivatingClipper:
                    return AutomatedSpecimenHolderLoadingState.ActivateClipper;
                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        /// <summary>
        /// Maps the five hatch states of the user door by name, including the transitional Opening
        /// and Closing states and Unknown.
        /// </summary>
        public static UserDoorHatchState ToOmpUserDoorHatchState(this IomUserDoorHatchRCW.enHatchState state)
        {
            switch (state)
            {
                case IomUserDoorHatchRCW.enHatchState.hatchClosed:
                    return UserDoorHatchState.Closed;
                case IomUserDoorHatchRCW.enHatchState.hatchClosing:
                    return UserDoorHatchState.Closing;
                case IomUserDoorHatchRCW.enHatchState.hatchOpen:
                    return UserDoorHatchState.Open;
                case IomUserDoorHatchRCW.enHatchState.hatchOpening:
                    return UserDoorHatchState.Opening;
                case IomUserDoorHatchRCW.enHatchState.hatchUnknown:
                    return UserDoorHatchState.Unknown;
                default:
                    throw new ArgumentOutOfRangeException(nameof(state), state, null);
            }
        }

        /// <summary>
        /// Three detection results map to the matching holder detection status. eNotAvailable is
        /// kept distinct from eNotDetected.
        /// </summary>
        public static SpecimenHolderDetectionStatus ToOmpSpecimenHolderDetectionStatus(this IomStageRCW.enDetectionResult status)
        {
            switch (status)
            {
                case IomStageRCW.enDetectionResult.eDetected:
                    return SpecimenHolderDetectionStatus.Detected;
                case IomStageRCW.enDetectionResult.eNotDetected:
                    return SpecimenHolderDetectionStatus.NotDetected;
                case IomStageRCW.enDetectionResult.eNotAvailable:
                    return SpecimenHolderDetectionStatus.NotAvailable;
                default:
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }

        /// <summary>
        /// Maps each of the eight exchange warning ids to the safety warning of the same name with
        /// the COM prefix removed. For example, specimenHolderExchangeWarningRaisedTilt becomes
        /// RaisedTilt.
        /// </summary>
        public static SpecimenHolderSafetyWarning ToOmpSpecimenHolderSafetyWarning(this IomStageRCW.enSpecimenHolderExchangeWarningId id)
        {
            switch (id)
            {
                case IomStageRCW.enSpecimenHolderExchangeWarningId.specimenHolderExchangeWarningRaisedTilt:
                    return SpecimenHolderSafetyWarning.RaisedTilt;
                case IomStageRCW.enSpecimenHolderExchangeWarningId.specimenHolderExchangeWarningRaisedStagePositionA:
                    return SpecimenHolderSafetyWarning.RaisedStagePositionA;
                case IomStageRCW.enSpecimenHolderExchangeWarningId.specimenHolderExchangeWarningRaisedVacuumTransferCryoHolder:
                    return SpecimenHolderSafetyWarning.RaisedVacuumTransferCryoHolder;
                case IomStageRCW.enSpecimenHolderExchangeWarningId.specimenHolderExchangeWarningRaisedSideEntryCryoHolder:
                    return SpecimenHolderSafetyWarning.RaisedSideEntryCryoHolder;
                case IomStageRCW.enSpecimenHolderExchangeWarningId.specimenHolderExchangeWarningRaisedSideEntryHeatingHolder:
                    return SpecimenHolderSafetyWarning.RaisedSideEntryHeatingHolder;
                case IomStageRCW.enSpecimenHolderExchangeWarningId.specimenHolderExchangeWarningWaitingForTipRetraction:
                    return SpecimenHolderSafetyWarning.WaitingForTipRetraction;
                case IomStageRCW.enSpecimenHolderExchangeWarningId.specimenHolderExchangeWarningHolderTypeNotSupported:
                    return SpecimenHolderSafetyWarning.HolderTypeNotSupported;
                case IomStageRCW.enSpecimenHolderExchangeWarningId.specimenHolderExchangeWarningHolderNotRetractable:
                    return SpecimenHolderSafetyWarning.HolderNotRetractable;
                default:
                    throw new ArgumentOutOfRangeException(nameof(id), id, null);
            }
        }

        /// <summary>
        /// Creates a new StagePositionClass with x, y, z, a and b copied unscaled from the Omp
        /// position. It returns that object wrapped in the IDisposable from
        /// ToDisposableCOMInstance, so the caller reaches the COM object through the wrapper.
        /// </summary>
        public static IDisposable<IomStageRCW.StagePosition> ToIomStagePosition(this StagePosition stagePosition)
        {
            return stagePosition.ToDisposableCOMInstance(source => new IomStageRCW.StagePositionClass
            {
                x = source.X,
                y = source.Y,
                z = source.Z,
                a = source.A,
                b = source.B
            });
        }

        /// <summary>
        /// Builds an Omp StageVelocity from the COM velocity. It multiplies x, y and z by
        /// Constants.PiezoDirectionX, PiezoDirectionY and PiezoDirectionZ respectively and copies a
        /// and b unchanged. releaseSource, true by default, is forwarded to ReleaseCOMInstance.
        /// </summary>
        public static StageVelocity ToOmpStageVelocity(this IomStageRCW.StageVelocity stageVelocity, bool releaseSource = true)
        {
            return stageVelocity.ReleaseCOMInstance(
                source => new StageVelocity(Constants.PiezoDirectionX * source.x, Constants.PiezoDirectionY * source.y, Constants.PiezoDirectionZ * source.z,
                    source.a, source.b), releaseSource);
        }

        /// <summary>
        /// Converts in the opposite direction to ToOmpStageVelocity. It creates a
        /// StageVelocityClass whose x, y and z are multiplied by the same piezo direction
        /// constants, copies a and b as they are, and wraps the result in the IDisposable from
        /// ToDisposableCOMInstance.
        /// </summary>
        public static IDisposable<IomStageRCW.StageVelocity> ToIomStageVelocity(this StageVelocity stageVelocity)
        {
            return stageVelocity.ToDisposableCOMInstance(source => new IomStageRCW.StageVelocityClass
            {
                x = Constants.PiezoDirectionX * source.X,
                y = Constants.PiezoDirectionY * source.Y,
                z = Constants.PiezoDirectionZ * source.Z,
                a = source.A,
                b = source.B
            });
        }

        /// <summary>
        /// Changes the given COM velocity in place and returns nothing. Each of the five components
        /// is replaced by its magnitude, so x = -0.5 becomes 0.5, and every sign on that instance
        /// is lost for any later reader.
        /// </summary>
        public static void ToAbsoluteStageVelocity(this IomStageRCW.StageVelocity stageVelocity)
        {
            stageVelocity.x = Math.Abs(stageVelocity.x);
            stageVelocity.y = Math.Abs(stageVelocity.y);
            stageVelocity.z = Math.Abs(stageVelocity.z);
            stageVelocity.a = Math.Abs(stageVelocity.a);
            stageVelocity.b = Math.Abs(stageVelocity.b);
        }
    }
}
