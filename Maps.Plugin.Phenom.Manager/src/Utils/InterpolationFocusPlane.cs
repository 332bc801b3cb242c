/*
 * Predicts working distance across the stage from a plane fitted through three stage positions and
 * their measured working distances. The factory turns each position into a point and each distance
 * into a length in meters to build the plane. The plane object then answers queries by evaluating
 * its height at a position's point and returning it in meters.
 */
using Rendario.Applications.Common.TilingMath;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Types;
using Maps.Common.Extensions;
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using Length = Rendario.Types.Length;

namespace Maps.Plugin.Phenom.Manager.Utils
{
    public class InterpolationFocusPlane : IInterpolationFocusPlane
    {
        private readonly Plane plane;

        public InterpolationFocusPlane(Plane plane)
        {
            this.plane = plane;
        }

        public double GetWorkingDistanceAtPosition(Position position)
        {
            // Only the plane's Z at the position's point is used, and the result is the working
            // distance in meters.
            return plane.GetZ(position.ToPointLength()).GetValue(LinearUnit.Meters);
        }
    }

    public class InterpolationFocusPlaneFactory : IInterpolationFocusPlaneFactory
    {
        /// <summary>
        /// Working distances are read as meters; three points fix a plane only when they do not lie
        /// on one line.
        /// </summary>
        public IInterpolationFocusPlane Create(
            Position stagePosition1,
            double workingDistance1,
            Position stagePosition2,
            double workingDistance2,
            Position stagePosition3,
            double workingDistance3)
        {
            return new InterpolationFocusPlane(
                new Plane(
                    stagePosition1.ToPointLength(),
                    new Length(workingDistance1, LinearUnit.Meters),
                    stagePosition2.ToPointLength(),
                    new Length(workingDistance2, LinearUnit.Meters),
                    stagePosition3.ToPointLength(),
                    new Length(workingDistance3, LinearUnit.Meters)));
        }
    }
}
