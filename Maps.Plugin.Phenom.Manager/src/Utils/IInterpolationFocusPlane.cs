using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.Phenom.Manager.Utils
{
    /// <summary>
    /// Interpolation focus plane interface.
    /// </summary>
    public interface IInterpolationFocusPlane
    {
        /// <summary>
        /// Gets the interpolated working distance for a given position on the stage.
        /// </summary>
        /// <param name="position">The stage position.</param>
        double GetWorkingDistanceAtPosition(Position position);
    }
}
