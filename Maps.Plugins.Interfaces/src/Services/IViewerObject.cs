/*
 * A viewer object with position, screen displacement, visibility and a StickWithParent flag.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services;

public interface IViewerObject
{
    Position Position { get; set; }

    System.Drawing.Point ScreenDisplacement { get; set; }

    bool Visible { get; set; }

    bool StickWithParent { get; set; }
}
