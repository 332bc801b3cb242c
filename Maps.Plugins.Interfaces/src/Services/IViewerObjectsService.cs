/*
 * Creates ellipse and label viewer objects on top of a parent layer, each with a matching Destroy
 * call. It also sets or resets cursor graphics.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services;

public interface IViewerObjectsService
{
    IEllipseViewerObject CreateEllipseOnTop(ILayer parentLayer);

    void DestroyEllipse(IEllipseViewerObject ellipse);

    ILabelViewerObject CreateLabelOnTop(ILayer parentLayer);

    void DestroyLabel(ILabelViewerObject label);

    void SetCursorGraphics(ICurscorGraphics graphics);

    void ResetCursorGraphics();
}
