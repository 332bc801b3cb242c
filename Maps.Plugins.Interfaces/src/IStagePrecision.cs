using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Stage precision added to base interface since not supported by all microscopes
    /// </summary>
    /// <example>
    /// Length? stagePrecision = null;
    /// if( tilelayer.Microscope is IStagePrecision )
    /// {
    ///     stagePrecision = (tilelayer.Microscope as IStagePrecision).XPrecision;
    /// }
    /// else
    /// {
    ///     stagePrecision = ??
    /// }
    /// </example>
    public interface IStagePrecision
    {
        /// <summary>
        /// Stage precision in X direction (Horizonal)
        /// </summary>
        Length? XPrecision { get;}
        /// <summary>
        /// Stage precision in Y direction (Vertical)
        /// </summary>
        Length? YPrecision { get;}
        /// <summary>
        /// Stage precision in Z direction (Depth)
        /// </summary>
        Length? ZPrecision { get; }
        /// <summary>
        /// Stage Precision of Rotation
        /// </summary>
        Angle? RPrecision { get; }
        /// <summary>
        /// Stage precision of Tilt
        /// </summary>
        Angle? ATPrecision { get; }
        /// <summary>
        /// Stage precision of Tilt (in the opposite direction)
        /// </summary>
        Angle? BTPrecision { get; }
    }
}
