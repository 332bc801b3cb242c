// Stand-in for the SEM microscope that the Maps host's SEM plug-in connects to (not in this tree):
// a connected dual-beam microscope with a stage that keeps its mechanical position, checks every
// move against the position constraints and refuses moves while a stage lock is locked, keeps a
// working distance per beam, and a sample plane given by the stage tilt when it was set. Stage
// coordinates are the mechanical ones with the tilt measured from the sample plane.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Maps.Plugins.Interfaces;
using Plugin.SEM.Interfaces;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Rendario.Applications.SAL;
using Position = Rendario.Applications.Perseus.Base.Types.Position;

namespace Maps.Host
{
    public class SemMicroscope : MicroscopeManagerStandIn, ISemManager
    {
        private readonly SemStage stage;

        public SemMicroscope(string model = "Aquilos 2")
        {
            MicroscopeModel = model;
            stage = new SemStage();
            stage.CurrentMechanicalPositionChanged += (s, e) => OnCurrentStagePositionChanged();
        }

        public SemStage SemStage => stage;

        public ISemStage Stage => stage;

        public ISemImaging Imaging => null;

        public override string MicroscopeModel { get; }

        public override Position CurrentStagePosition => stage.MechanicalToStage(stage.CurrentMechanicalPosition);

        public override Guid PluginGuid { get; } = new Guid("{bb3b6396-7dbc-41da-810a-32b583f4d214}");

        public override void MoveTo(object key, Position position) => stage.MoveToMechanical(key, stage.StageToMechanical(position));

        public override bool IsStageRotationSupported => true;
    }

    public class SemStage : ISemStage, IStage, ISemStageCalculator
    {
        private readonly List<ISemPositionConstraint> constraints = new List<ISemPositionConstraint>();
        private readonly List<ISemStageLock> locks = new List<ISemStageLock>();
        private readonly Dictionary<SemBeamType, Length> workingDistances = new Dictionary<SemBeamType, Length>
        {
            { SemBeamType.Electron, Length.FromMillimeters(7) },
            { SemBeamType.Ion, Length.FromMillimeters(16.5) }
        };
        private Angle? savedSamplePlaneTilt;
        private bool zLinkedToWd;

        public Position CurrentMechanicalPosition { get; private set; } = new Position(0, 0, 0, 0, 0, 0);

        public Length EucentricWD { get; } = Length.FromMillimeters(7);

        public bool IsSamplePlaneSet { get; private set; }

        public Angle SamplePlaneTilt { get; private set; }

        public System.Windows.Media.Media3D.Matrix3D StageToMechanicalMatrix => new System.Windows.Media.Media3D.Matrix3D();

        public ISemStageCalculator StageCalculator => this;

        public bool IsCoordinateSystemLinkAgnostic => false;

        public PositioningCoordinateSystem DefaultCoordinateSystem => IsSamplePlaneSet ? PositioningCoordinateSystem.Specimen : PositioningCoordinateSystem.Raw;

        public event EventHandler<SamplePlaneChangedEventArgs> SamplePlaneChanged;

        public event EventHandler<StagePositionChangedEventArgs> CurrentMechanicalPositionChanged;

        public void SetSamplePlane()
        {
            SetPlane(CurrentMechanicalPosition.AT ?? Angle.FromDegrees(0));
        }

        public void UnsetSamplePlane()
        {
            savedSamplePlaneTilt = IsSamplePlaneSet ? SamplePlaneTilt : savedSamplePlaneTilt;
            IsSamplePlaneSet = false;
            SamplePlaneTilt = Angle.FromDegrees(0);
            SamplePlaneChanged?.Invoke(this, new SamplePlaneChangedEventArgs());
        }

        public void RestoreSamplePlane()
        {
            if (savedSamplePlaneTilt.HasValue)
            {
                SetPlane(savedSamplePlaneTilt.Value);
            }
        }

        private void SetPlane(Angle tilt)
        {
            IsSamplePlaneSet = true;
            SamplePlaneTilt = tilt;
            savedSamplePlaneTilt = tilt;
            SamplePlaneChanged?.Invoke(this, new SamplePlaneChangedEventArgs());
        }

        public Position MechanicalToStage(Position mechanicalPosition) => WithTilt(mechanicalPosition, -PlaneTilt);

        public Position StageToMechanical(Position stagePosition) => WithTilt(stagePosition, PlaneTilt);

        private Angle PlaneTilt => IsSamplePlaneSet ? SamplePlaneTilt : Angle.FromDegrees(0);

        private static Position WithTilt(Position position, Angle offset)
        {
            return new Position(position.X, position.Y, position.Z, position.R, position.AT.HasValue ? position.AT.Value + offset : (Angle?)null, position.BT);
        }

        /// <summary>
        /// Axes the target leaves unset keep their value. A locked stage lock or a constraint that
        /// cannot correct the move refuses it; constraints may change the end position.
        /// </summary>
        public void MoveToMechanical(object sender, Position mechanicalPosition)
        {
            var stageLock = locks.FirstOrDefault(l => l.IsLocked);
            if (stageLock != null)
            {
                throw new InvalidOperationException(stageLock.Message);
            }
            var start = CurrentMechanicalPosition;
            var end = new Position(mechanicalPosition.X ?? start.X, mechanicalPosition.Y ?? start.Y, mechanicalPosition.Z ?? start.Z,
                mechanicalPosition.R ?? start.R, mechanicalPosition.AT ?? start.AT, mechanicalPosition.BT ?? start.BT);
            foreach (var constraint in constraints.ToList())
            {
                if (!constraint.TryCorrectMovement(start, end, out var corrected))
                {
                    throw new InvalidOperationException("The stage move to " + end + " is not allowed.");
                }
                end = corrected;
            }
            CurrentMechanicalPosition = end;
            CurrentMechanicalPositionChanged?.Invoke(this, new StagePositionChangedEventArgs(end));
        }

        public void MoveByInWorld(object sender, Position offset)
        {
            var p = CurrentMechanicalPosition;
            MoveToMechanical(sender, new Position(Add(p.X, offset.X), Add(p.Y, offset.Y), Add(p.Z, offset.Z), p.R, p.AT, p.BT));
        }

        private static Length? Add(Length? a, Length? b) => b.HasValue ? Length.FromMeters((a?.Meters ?? 0) + b.Value.Meters) : a;

        public Length GetWD(SemBeamType beam) => workingDistances[beam];

        public void SetWD(SemBeamType beam, Length workingDistance)
        {
            workingDistances[beam] = workingDistance;
        }

        public void AddPositionConstraint(ISemPositionConstraint constraint)
        {
            if (constraint != null && !constraints.Contains(constraint))
            {
                constraints.Add(constraint);
            }
        }

        public void RemovePositionConstraint(ISemPositionConstraint constraint) => constraints.Remove(constraint);

        public void AddStageLock(ISemStageLock stageLock)
        {
            if (stageLock != null && !locks.Contains(stageLock))
            {
                locks.Add(stageLock);
            }
        }

        public void RemoveStageLock(ISemStageLock stageLock) => locks.Remove(stageLock);

        public void LinkZWDIfUnlinked() => zLinkedToWd = true;

        public void UnlinkZWDIfLinked() => zLinkedToWd = false;

        public ISemStageState GetStageState() => new StageState(CurrentMechanicalPosition);

        /// <summary>
        /// The stand-in stage tilts about the sample itself, so the sample stays where it was when
        /// the first state was taken; at least two tilts are needed.
        /// </summary>
        public Position CalculateEucentricPosition(IList<ISemStageState> stageStates)
        {
            if (stageStates.Select(s => s.MechanicalPosition.AT).Distinct().Count() < 2)
            {
                throw new InvalidOperationException("The eucentric position needs stage states at two tilts at least.");
            }
            return stageStates[0].MechanicalPosition;
        }

        private class StageState : ISemStageState
        {
            public StageState(Position mechanicalPosition)
            {
                MechanicalPosition = mechanicalPosition;
            }

            public Position MechanicalPosition { get; }
        }
    }
}
