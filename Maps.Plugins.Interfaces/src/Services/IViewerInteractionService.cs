/*
 * Brokers viewer interactions for image-from-area, area, stage point, free-hand line and line
 * select. Each kind has a Task-returning Request method, an event, and a Notify…Complete method.
 * In each kind except the image one, the Notify…Complete argument has the same type as the Task's
 * result. The image kind passes a Bitmap and returns ImageFromViewerRegionDetails. A separate
 * reset request, event and cancel notification cover aborting the current interaction.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services;

public interface IViewerInteractionService
{
    //Image Selection
    Task<ImageFromViewerRegionDetails> RequestImageFromAreaSelection(int maxImageSize);

    /// <summary>
    /// Its argument type, ViewerImageCreationEventArgs, differs from both the Task result and the
    /// Bitmap passed back on completion.
    /// </summary>
    event EventHandler<ViewerImageCreationEventArgs> CreateImageFromViewerRegionRequested;

    void NotifyImageCreationComplete(Bitmap bitmap);

    //Area Selection
    Task<AreaSelectionDetails> RequestRegionFromViewer();

    event EventHandler AreaSelectionRequested;

    void NotifyAreaSelectionComplete(AreaSelectionDetails areaSelectionDetails);

    //StagePoint Selection
    Task<ViewerStagePositionEventArgs> RequestStagePoint(StagePointGraphic optionalGraphic = null);

    /// <summary>
    /// Carries a StagePointGraphic, the same type as RequestStagePoint's optional argument, which
    /// defaults to null.
    /// </summary>
    event EventHandler<StagePointGraphic> StagePointRequested;

    void NotifyStagePointSelectionComplete(ViewerStagePositionEventArgs viewerStagePositionEventArgs);

    //FreeHandLine
    Task<FreeHandStageCoordinates> RequestFreeHandCoordinateLine();

    event EventHandler FreeHandLineRequested;

    void NotifyFreeHandLineComplete(FreeHandStageCoordinates freeHandStageCoordinateEventArgs);

    //LineSelect
    Task<LineSelectEventArgs> RequestLineSelect();

    event EventHandler LineSelectRequested;

    void NotifyLineSelectComplete(LineSelectEventArgs lineSelectEventArgs);

    //Cancel Requests
    void RequestResetToDefaultControl();

    event EventHandler ResetToDefaultControlRequested;

    /// <summary>
    /// Cancel counterpart to the Notify…Complete calls, alongside RequestResetToDefaultControl and
    /// its event.
    /// </summary>
    void NotifyCurrentViewerInteractionCancelled();
}
