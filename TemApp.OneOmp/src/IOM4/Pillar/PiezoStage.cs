/*
 * Adapts a piezo stage object to the PiezoStageBase contract by converting RendarioOmp positions
 * and velocities to stage types and back. Converted values are held in using wrappers and released
 * when each method ends. Absolute moves are issued as relative moves from the current setpoint.
 * Resets over several axes are split into single-axis resets, each followed by a blocking settling
 * delay. The reported position range is normalised so that every min is at most the matching max.
 */
using RendarioOmp = Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using System.Threading.Tasks;
using System;
using TemApp.OneOmp.Base;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using Rendario.SharedObjects;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.Core.Utilities.Extensions;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class PiezoStage : PiezoStageBase<IomStageRCW.IPiezoStage>
    {
        protected override bool IsEnabled => IOMPiezoStage.IsEnabled();

        /// <summary>
        /// Reports the commanded setpoint, not a measured position.
        /// </summary>
        protected override StagePosition Position => IOMPiezoStage.Setpoint.ToOmpStagePosition();

        /// <summary>
        /// A null jog velocity is reported as a PiezoStageException rather than as a null
        /// reference.
        /// </summary>
        protected override StageVelocity JogVelocity => (IOMPiezoStage.JogVelocity ??
                                                          throw new RendarioOmp.PiezoStageException("Unable to retrieve jog velocity, stage not enabled")).ToOmpStageVelocity();

        public PiezoStage(IDisposeStack disposeStack, IPlatformAccess platformAccess, RendarioOmp.IInstrument instrument, IomStageRCW.IPiezoStage iomPiezoStage)
            : base(disposeStack, platformAccess, instrument, iomPiezoStage)
        {
        }

        protected override void Enable()
        {
            IOMPiezoStage.Enable();
        }

        protected override void Disable()
        {
            IOMPiezoStage.Disable();
        }

        protected override (StagePosition Min, StagePosition Max) GetPositionRange()
        {
            IomStageRCW.StagePosition iomMin, iomMax;
            IOMPiezoStage.GetPositionRange(out iomMin, out iomMax);
            var ompMin = iomMin.ToOmpStagePosition();
            var ompMax = iomMax.ToOmpStagePosition();


            // The stage may report its limits in either order, so they are sorted per axis. For
            // example, min X 5 and max X -5 become -5 and 5. Only X, Y and Z are carried into the
            // range.
            var min = new StagePosition(Math.Min(ompMin.X, ompMax.X),
                                        Math.Min(ompMin.Y, ompMax.Y),
                                        Math.Min(ompMin.Z, ompMax.Z));
            var max = new StagePosition(Math.Max(ompMin.X, ompMax.X),
                                        Math.Max(ompMin.Y, ompMax.Y),
                                        Math.Max(ompMin.Z, ompMax.Z));

            return (min, max);
        }

        protected override void ResetPosition(RendarioOmp.StageAxisMask resetMask,
                                              StagePosition resetPosition,
                                              StageVelocity jogVelocity)

        {
            // The wrappers live until the method ends, so all the per-axis resets below use the
            // same converted objects.
            using var iomPosition = StageConversions.ToIomStagePosition(resetPosition);
            using var iomVelocity = StageConversions.ToIomStageVelocity(jogVelocity);
            // The velocity goes through ToAbsoluteStageVelocity before use, as in StartGotoRel.
            // StartJog skips this step, so a jog keeps its sign as direction.
            iomVelocity.Object.ToAbsoluteStageVelocity();

            // Only the exact combinations X|Y and X|Y|Z are split, into two or three calls, each
            // with its own settling delay. Any other mask, including X|Z, goes through as a single
            // call.
            switch (resetMask)
            {
                case RendarioOmp.StageAxisMask.X | RendarioOmp.StageAxisMask.Y:
                    ResetPosition((int)IomStageRCW.enAxisBits.X, iomPosition.Object, iomVelocity.Object);
                    ResetPosition((int)IomStageRCW.enAxisBits.Y, iomPosition.Object, iomVelocity.Object);
                    break;

                case RendarioOmp.StageAxisMask.X | RendarioOmp.StageAxisMask.Y | RendarioOmp.StageAxisMask.Z:
                    ResetPosition((int)IomStageRCW.enAxisBits.X, iomPosition.Object, iomVelocity.Object);
                    ResetPosition((int)IomStageRCW.enAxisBits.Y, iomPosition.Object, iomVelocity.Object);
                    ResetPosition((int)IomStageRCW.enAxisBits.Z, iomPosition.Object, iomVelocity.Object);
                    break;

                default:
                    ResetPosition((int)resetMask, iomPosition.Object, iomVelocity.Object);
                    break;
            }
        }

        protected override void StartGotoRel(RendarioOmp.StageAxisMask movementMask,
                                             StagePosition targetDisplacement,
                                             StageVelocity maxVelocity)
        {
            using var iomTargetPosition = StageConversions.ToIomStagePosition(targetDisplacement);
            using var iomMaxVelocity = StageConversions.ToIomStageVelocity(maxVelocity);
            iomMaxVelocity.Object.ToAbsoluteStageVelocity();

            IOMPiezoStage.StartGotoRel((int)movementMask,
                                       iomTargetPosition.Object,
                                       iomMaxVelocity.Object);
        }

        /// <summary>
        /// The piezo stage moves only relative to its setpoint, so an absolute target becomes the
        /// displacement from the current setpoint.
        /// </summary>
        protected override void StartGotoAbs(RendarioOmp.StageAxisMask movementMask,
                                             StagePosition targetPosition,
                                             StageVelocity maxVelocity)
        {
            // The current setpoint is read once. For example, target X 10 with current X 4 gives a
            // displacement of 6.
            var current = Position;
            StartGotoRel(movementMask,
                         new StagePosition(targetPosition.X - current.X, targetPosition.Y - current.Y, targetPosition.Z - current.Z,
                                           targetPosition.A - current.A, targetPosition.B - current.B),
                         maxVelocity);
        }

        protected override void StartJog(RendarioOmp.StageAxisMask movementMask,
                                         StageVelocity targetVelocity)
        {
            using var iomTargetVelocity = StageConversions.ToIomStageVelocity(targetVelocity);
            IOMPiezoStage.StartJog((int)movementMask,
                                    iomTargetVelocity.Object);
        }

        protected override void Stop(RendarioOmp.StageAxisMask stopMask)
        {
            IOMPiezoStage.Stop((int)stopMask);
        }

        protected override void WaitMoveCompleted(RendarioOmp.StageAxisMask movementMask, double timeout)
        {
            // The timeout is passed through unchanged; its unit is whatever the stage expects.
            IOMPiezoStage.WaitMoveCompleted((int)movementMask,
                                             timeout);
        }

        protected virtual void ResetPosition(int axisMask, IomStageRCW.StagePosition stagePosition, IomStageRCW.StageVelocity stageVelocity)
        {
            IOMPiezoStage.ResetPosition(axisMask,
                                        stagePosition,
                                        stageVelocity);
            // Blocks the thread after every reset, so a three-axis reset waits three times.
            Task.Delay(Constants.PiezoStageSettlingTime).Wait();
        }
    }
}
