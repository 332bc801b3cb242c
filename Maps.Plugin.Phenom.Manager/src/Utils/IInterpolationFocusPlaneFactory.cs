using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.Phenom.Manager.Utils
{
    /// <summary>
    /// Interface for an interpolation focus plane factory.
    /// </summary>
    public interface IInterpolationFocusPlaneFactory
    {
        /// <summary>
        /// Create an interpolation focus plane given three points.
        /// </summary>
        /// <param name="stagePosition1">First stage position.</param>
        /// <param name="workingDistance1">Working distance at first position.</param>
        /// <param name="stagePosition2">Second stage position.</param>
        /// <param name="workingDistance2">Working distance at second position.</param>
        /// <param name="stagePosition3">Third stage position.</param>
        /// <param name="workingDistance3">Working distance at third postion</param>
        IInterpolationFocusPlane Create(Position stagePosition1, double workingDistance1, Position stagePosition2, double workingDistance2, Position stagePosition3, double workingDistance3);
    }
}
