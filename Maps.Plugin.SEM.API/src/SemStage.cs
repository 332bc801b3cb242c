using System;
using System.Collections.Generic;
using Rendario.Applications.Perseus.Base.Types;

namespace Rendario.Applications.Perseus.Plugin.SEM.Interoperability
{
    /// <summary>
    /// The beam a working distance belongs to; the SEM column is the electron beam.
    /// </summary>
    public enum SemBeamType
    {
        Electron,
        Ion,
        SemColumn = Electron
    }

    /// <summary>
    /// The SEM stage: stage (sample-plane) and mechanical positions, moves checked by position
    /// constraints and refused while a stage lock is locked, working distances, the sample plane.
    /// </summary>
    public interface ISemStage
    {
        bool IsSamplePlaneSet { get; }
        Angle SamplePlaneTilt { get; }
        System.Windows.Media.Media3D.Matrix3D StageToMechanicalMatrix { get; }
        event EventHandler<SamplePlaneChangedEventArgs> SamplePlaneChanged;
        void SetSamplePlane();
        void UnsetSamplePlane();
        void RestoreSamplePlane();
        Position MechanicalToStage(Position mechanicalPosition);
        Position StageToMechanical(Position stagePosition);
        Position CurrentMechanicalPosition { get; }
        event EventHandler<Maps.Plugins.Interfaces.StagePositionChangedEventArgs> CurrentMechanicalPositionChanged;
        void MoveToMechanical(object sender, Position mechanicalPosition);
        void MoveByInWorld(object sender, Position offset);
        Length GetWD(SemBeamType beam);
        void SetWD(SemBeamType beam, Length workingDistance);
        Length EucentricWD { get; }
        ISemStageCalculator StageCalculator { get; }
        void AddPositionConstraint(ISemPositionConstraint constraint);
        void RemovePositionConstraint(ISemPositionConstraint constraint);
        void AddStageLock(ISemStageLock stageLock);
        void RemoveStageLock(ISemStageLock stageLock);
    }

    /// <summary>
    /// Checks a move before the stage makes it, and may correct its end position.
    /// </summary>
    public interface ISemPositionConstraint
    {
        bool TryCorrectMovement(Position mechanicalStartPos, Position mechanicalEndPos, out Position mechanicalCorrectedPos);
    }

    /// <summary>
    /// While locked, the stage refuses moves from Maps.
    /// </summary>
    public interface ISemStageLock
    {
        bool IsLocked { get; }
        string Message { get; }
        event EventHandler IsLockedChanged;
    }

    public interface ISemStageState
    {
        Position MechanicalPosition { get; }
    }

    public interface ISemStageCalculator
    {
        ISemStageState GetStageState();
        Position CalculateEucentricPosition(IList<ISemStageState> stageStates);
    }

    public class SamplePlaneChangedEventArgs : EventArgs
    {
    }
}

namespace Plugin.SEM.Interfaces
{
    public interface IStage
    {
        bool IsCoordinateSystemLinkAgnostic { get; }
        bool IsSamplePlaneSet { get; }
        Rendario.Applications.SAL.PositioningCoordinateSystem DefaultCoordinateSystem { get; }
        void LinkZWDIfUnlinked();
        void UnlinkZWDIfLinked();
    }
}
