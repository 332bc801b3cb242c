/*
 * Declares the stage interface: reading and measuring its position, moving it, jogging it,
 * enabling and disabling it, and reaching its sub-parts. State, Position and move completion each
 * have their own event, so callers can either read the properties or subscribe. Every movement and
 * jogging call takes a StageAxisMask that selects the axes it affects. GetAxesLimits takes a mask
 * and returns a RangeData<double>. PiezoStage and SpecimenHolderLoading hand out further
 * interfaces.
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
    public interface IStage
    {
        event EventHandler<Rendario.EventArgs<StageState>> StateChanged;
        event EventHandler<Rendario.EventArgs<StagePosition>> PositionChanged;
        event EventHandler<Rendario.EventArgs<DateTime>> MoveFinished;
        StageState State { get; }
        StagePosition Position { get; }
        double MeasurementReadoutInterval { get; }
        double KeepAwayDistance { get; }
        double StageFOV { get; }
        IPiezoStage PiezoStage { get; }
        ISpecimenHolderLoading SpecimenHolderLoading { get; }
        StagePosition MeasurePosition();
        RangeData<double> GetAxesLimits(StageAxisMask axisMask);
        void Enable();
        void Disable();
        /// <summary>
        /// The two Move overloads differ in their extra arguments. This one takes an isRelative
        /// flag and no speed; the next one takes a speed and no flag.
        /// </summary>
        void Move(StagePosition newPos, bool isRelative, StageAxisMask movementMask);
        void Move(StagePosition newPos, StageAxisMask movementMask, double speed);
        void SafeMove(StagePosition newPos, bool isRelative, StageAxisMask movementMask);
        void StartJogging(StageAxisMask axisToJog, double speed);
        /// <summary>
        /// StopJogging takes the axis mask that is jogging, so a caller has to keep the mask it
        /// passed to StartJogging.
        /// </summary>
        void StopJogging(StageAxisMask axisThatIsJogging);
        void StartAlphaWobbler(double amplitude);
        void StopAlphaWobbler();
    }
}
