/*
 * Declares a piezo stage that can be enabled or disabled, reports its position and range, and
 * moves selected axes by relative, absolute or jog motion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.SharedObjects;
using Rendario.Common.gen;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Types;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Tasks;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IPiezoStage
    {
        StagePosition Position { get; }
        StageVelocity JogVelocity { get; }
        bool IsEnabled { get; }
        void Enable();
        void Disable();
        /// <summary>
        /// Lower and upper bounds come back through out parameters as full positions.
        /// </summary>
        void GetPositionRange(out StagePosition min, out StagePosition max);
        void ResetPosition(StageAxisMask resetMask, StagePosition resetPosition, StageVelocity jogVelocity);
        /// <summary>
        /// Each motion call takes an axis mask, so only the masked axes are addressed; goto moves
        /// take a maximum velocity, while a jog takes a target velocity.
        /// </summary>
        void StartGotoRel(StageAxisMask movementMask, StagePosition targetDisplacement, StageVelocity maxVelocity);
        void StartGotoAbs(StageAxisMask movementMask, StagePosition targetPosition, StageVelocity maxVelocity);
        void StartJog(StageAxisMask movementMask, StageVelocity targetVelocity);
        void Stop(StageAxisMask stopMask);
        /// <summary>
        /// Waits on an axis mask of the same kind used to start the move, with the time-out given
        /// as a double.
        /// </summary>
        void WaitMoveCompleted(StageAxisMask movementMask, double timeOut);
    }
}
