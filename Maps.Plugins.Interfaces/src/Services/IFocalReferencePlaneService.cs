using System;

using Rendario.Applications.Common.TilingMath;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Service to manage the focal reference plane
    /// </summary>
    public interface IFocalReferencePlaneService
    {
        /// <summary>
        /// Sets the dataset reference plane based on the first three tiles of the first layer captured using autofocus.
        /// </summary>
        void SetReferencePlane(Tuple<Position, Length> tuple1, Tuple<Position, Length> tuple2, Tuple<Position, Length> tuple3);

        /// <summary>
        /// Clears the currently set dataset reference plane.
        /// </summary>
        void ClearReferencePlane();

        /// <summary>
        /// Indicates whether the dataset reference plane is set
        /// </summary>
        bool IsReferencePlaneSet { get; }

        /// <summary>
        /// Event fired when the <see cref="IsReferencePlaneSet"/> property changed.
        /// </summary>
        event EventHandler IsReferencePlaneSetChanged;

        /// <summary>
        /// Gets the Z-focal length for a certain XY position based on the dataset focal plane. A phase offset is applied so that the focus surface
        /// intersects with the reference position and reference focus.
        /// </summary>
        /// <param name="atPosition">Location to retrieve the focus for</param>
        /// <param name="referencePosition">Reference XY position known to be in focus</param>
        /// <param name="referenceFocus">Z-focal length of the reference position known to be in focus</param>
        /// <returns>Returns the Z-focal length for the given atPosition adjusted by the focus phase offset.</returns>
        Length GetFocus(Position atPosition, Position referencePosition, Length referenceFocus);

        /// <summary>
        /// Gets the Z-focal length for a certain XY position without applying a phase offset.
        /// </summary>
        Length GetFocus(Position atPosition);

        /// <summary>
        /// Gets the dataset focus plane.
        /// </summary>
        Plane CurrentPlane { get; }

        /// <summary>
        /// Gets the rotation of the focus plane if available, null otherwise
        /// </summary>
        Angle? CurrentPlaneR { get; }
    }
}
