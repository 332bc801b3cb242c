/*
 * Runs a real SemMicroscope stage with one safety rule added and checks which mechanical moves are
 * made, refused or changed. At builds a position from X in millimetres, Y zero, Z in millimetres,
 * rotation zero and the tilt in degrees. Each test gets a new stage because xUnit makes a new
 * instance per test.
 */
using System;
using Maps.Host;
using Plugin.Cryo.Manager;
using Rendario.Applications.Perseus.Base.Types;
using Xunit;

namespace Cryo.Tests
{
    public class StageSafetyTests
    {
        private readonly SemMicroscope sem = new SemMicroscope();

        private static Position At(double xMillimeters, double tiltDegrees, double zMillimeters = 0) =>
            new Position(Length.FromMillimeters(xMillimeters), Length.FromMillimeters(0), Length.FromMillimeters(zMillimeters), Angle.FromDegrees(0), Angle.FromDegrees(tiltDegrees));

        [Fact]
        public void UnderTheIflmAMoveInsideTheRangeIsMadeAndOneOutsideIsRefused()
        {
            sem.Stage.AddPositionConstraint(new IflmMoveConstraint(sem));

            // X = 19 mm with tilt 350° is accepted. X = 21 mm and a 56° tilt are each refused with
            // InvalidOperationException.
            sem.Stage.MoveToMechanical(this, At(19, 350));
            Assert.Throws<InvalidOperationException>(() => sem.Stage.MoveToMechanical(this, At(21, 0)));
            Assert.Throws<InvalidOperationException>(() => sem.Stage.MoveToMechanical(this, At(10, 56)));

            // The refused moves leave the stage where the accepted move put it, at X = 19 mm.
            Assert.Equal(19, sem.Stage.CurrentMechanicalPosition.X.Value.Millimeters, 9);
        }

        [Fact]
        public void TheIflmLockFollowsTheStageAndRefusesMovesWhileOutsideTheRange()
        {
            var stageLock = new IflmStageLock(sem);
            sem.Stage.AddStageLock(stageLock);
            Assert.False(stageLock.IsLocked);

            // The move to 25 mm is made, and afterwards the lock reports itself locked.
            sem.Stage.MoveToMechanical(this, At(25, 0));

            Assert.True(stageLock.IsLocked);
            // While the stage is out of range, even a move back to 5 mm is refused.
            Assert.Throws<InvalidOperationException>(() => sem.Stage.MoveToMechanical(this, At(5, 0)));
        }

        [Fact]
        public void TheCryoConstraintLowersTheTiltOnlyWhenZAndTiltAreBothAboveTheSafeValues()
        {
            // The safe values are a tilt of 35° and a Z of 2 mm.
            sem.Stage.AddPositionConstraint(new CryoPositionConstraint(sem, Angle.FromDegrees(35), Length.FromMillimeters(2)));

            // Z = 1 mm is not above 2 mm, so the 50° tilt is kept.
            sem.Stage.MoveToMechanical(this, At(1, 50, 1));
            Assert.Equal(50, sem.Stage.CurrentMechanicalPosition.AT.Value.Degrees, 9);
            // Z = 3 mm and 50° are both above the safe values, so the tilt is lowered to exactly
            // 35°.
            sem.Stage.MoveToMechanical(this, At(1, 50, 3));
            Assert.Equal(35, sem.Stage.CurrentMechanicalPosition.AT.Value.Degrees, 9);
        }
    }
}
