using Rendario.Applications.Perseus.Base.Types;
using System.Collections.Generic;
namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// The service is not implemented yet . It will set or draw a icon in the maps viewer for a given position and 
    /// allows a size independent rotation of the icon.
    /// </summary>
    public interface ICurscorGraphics
    {
        /// <summary>
        /// Is a Point List which defines the shape of the icon drawn in the maps viewer
        /// Coordinates should be given is values between -50 to 50 ranging from the middle of the plot 
        /// In the following example the icon has a left offset of -5 and is pointing upwards:
        /// OffsetPolygon = { V(-5,-50,-33), V(-25,5,0), V(5,0,-33), V(25,5,0), V(0,50,33), V(45,5,33) }
        /// </summary>
        IList<Position> OffsetPolygon { get; }

        /// <summary>
        /// This function returns is the rotation of the microscope stage should be considered when drawing a icon at for a 
        /// given position .
        /// E.g. If your icon represents a direction x or y direction the ration must be disabled in order to show this direction
        /// correctly.
        /// </summary>
        bool UseViewerRotation { get; }

    }

}
