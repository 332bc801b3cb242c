using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.Interfaces.DataStructures;
using System.Windows;

namespace Maps.Plugins.Interfaces.Services;

public interface IViewerService
{
    /// <summary>
    /// This bool determines if the 2d viewer has been created and if it can be considered 
    /// an initialized viewer.
    /// </summary>
    bool ViewerIsInitialized { get; }
    /// <summary>
    /// This event is called when the viewer is initialized
    /// Use this in the *very* rare circumstances that the viewer isn't initialized when you are 
    /// calling the viewer.
    /// </summary>
    event EventHandler<EventArgs<bool>> ViewerIsInitializedChanged;


    #region Field of view. Also, screen positioning in relation to a field of view.

    /// <summary>
    /// Determines if a fov rectangle is __**PARTIALLY**__ contained in the given fov rectangle
    /// </summary>
    bool ContainsPartly(FovRectangle fovRect);

    /// <summary>
    /// Determines if a fov rectangle is __**FULLY**__ contained in the given fov rectangle
    /// </summary>
    bool ContainsFully(FovRectangle fovRect);

    /// <summary>
    /// Center and zoom the viewer on the field of view.  
    /// </summary>
    /// <param name="visibleLayers">Zooms the viewer on the full visible fov of the layers.</param>
    void CenterOn(IEnumerable<IVisibleLayer> visibleLayers, bool animate = false);

    /// <summary>
    /// Center and zoom the viewer on the field of view.
    /// </summary>
    void CenterOn(IVisibleLayer layer, bool animate = false);

    /// <summary>
    /// Centers on the fov relative to the given layer.
    /// </summary>
    void CenterOn(FovRectangle fov, IVisibleLayer layer, bool animate = false);

    /// <summary>
    /// Fits the view to all data.
    /// </summary>
    void CenterOnAllData(bool animate = false);

    /// <summary>
    /// Center the viewer on the field of view. This will NOT zoom, if you want to zoom
    /// to fit use the 1 argument version of CenterOn. Or CenterAndZoomOn.
    /// </summary>
    /// <param name="fovRect">The field of view to center on.</param>
    /// <param name="animate">Animate the centering if true. Change happens immediately otherwise</param>
    void CenterOn(FovRectangle fovRect, bool animate = false);

    /// <summary>
    /// Center and zoom the viewer on the field of view.
    /// </summary>
    /// <param name="fovRect">The fov to center and zoom on.</param>
    /// <param name="animate">Animates the viewer moving. Change happens immediately otherwise</param>
    void CenterAndZoomOn(FovRectangle fovRect, bool animate = false);
    /// <summary>
    /// Center and zoom the viewer on the field of view.
    /// 
    /// Creates a FOV from the visibleLayer's start and End + the offset. for the current viewer rotation.
    /// </summary>
    /// <param name="visibleLayer">The visible layer to center and zoom on.</param>
    /// <param name="animate">Animates the viewer moving. Change happens immediately otherwise</param>
    void CenterAndZoomOn(IVisibleLayer visibleLayer, bool animate = false);
    /// <summary>
    /// Retrieves the field of view with the viewer's current rotation.
    /// </summary>
    /// <param name="fov">The fov to convert.</param>
    /// <param name="visibleLayer">The offset layer in which the fov will be based from.</param>
    /// <returns>The new relative fov.</returns>
    FovRectangle GetRelativeFov(FovRectangle fov, IVisibleLayer visibleLayer);
 
    /// <summary>
    /// Returns the smallest area that completely encapsulates the actual content related to the visible layer.
    /// </summary>
    FovRectangle GetEncapsulatingFov(IVisibleLayer visibleLayer);
    
    /// <summary>
    /// Returns the smallest area that completely encapsulates the actual content related to the visible layers.
    /// </summary>
    FovRectangle GetEncapsulatingFov(IEnumerable<IVisibleLayer> visibleLayers);

    /// <summary>
    /// Rotates the viewer so that the given visible layer is on top plane of view.
    /// </summary>
    /// <param name="visibleLayer">The visible layer in which the viewer is based on.</param>
    /// <param name="animate">Animate it to rotate, if there's not a center on.</param>
    void RotateTo(IVisibleLayer visibleLayer, bool animate = false);

    /// <summary>
    /// Gets a viewer position from a stage position.  This will work for viewers
    /// regardless of where the stage position is ie. outside the fov because
    /// it will be extrapolated from the current fov
    /// </summary>
    /// <param name="stagePosition">A stage position to find in the current viewer space</param>
    /// <returns>The viewer position of this stage position.</returns>
    ViewerPosition GetViewerPos(Position stagePosition);

    /// <summary>
    /// Gets a viewer position form a given visible layer. See
    /// <seealso cref="GetViewerPos(Position)"/>
    /// </summary>
    ViewerPosition GetViewerPos(IVisibleLayer visibleLayer);

    /// <summary>
    /// Gets a viewer position from a given visible layer and set of offsets from
    /// the visible layer StartPos. See <seealso cref="GetViewerPos(Position)"/>
    /// </summary>
    ViewerPosition GetViewerPos(IVisibleLayer visibleLayer, Length x, Length y);

    /// <summary>
    /// Gets a layer position from an image based on an x, y and dimensions.  This will use 
    /// Pick thus potentially being in screen positions and requiring the viewer to be open.
    /// </summary>
    /// <param name="visibleLayer">The visible layer in which the position will get the position from.</param>
    /// <param name="viewerPos">The current viewer pos in which the position will be based.</param>
    /// <returns>The current layer position from a matched image.</returns>
    Position GetLayerPosFromViewer(IVisibleLayer visibleLayer, ViewerPosition viewerPos);

    /// <summary>
    /// Picks from the current viewer and a pos
    /// </summary>
    /// <param name="pickPos">The location to pick from.</param>
    /// <returns>The resulting picks.</returns>
    ViewerPickResults Pick(ViewerPosition pickPos);

    /// <summary>
    /// Gets the actual field of view
    /// </summary>
    FovRectangle ActualFieldOfView { get; }
    #endregion Field of view. Also, screen positioning in relation to a field of view.

    #region Rotation
    /// <summary>
    /// This returns the total angle that the viewer is rotated (in degrees).  Rotation
    /// is defined to be counter-clockwise rotation from the *initial* stage rotaiton angle.
    /// This would be the angle to rotate a layer in which its parent is the viewer.
    /// </summary>
    Angle ViewerRotation { get; }
    /// <summary>
    /// Raised when the viewer rotation changes.
    /// </summary>
    event EventHandler<EventArgs<Angle>> ViewerRotationChanged;

    /// <summary>
    /// Raised when the previewed viewer rotation changes.
    /// </summary>
    event EventHandler<PreviewViewerRotationEventArgs> PreviewRotationAngle;

    /// <summary>
    /// Rotates the viewer clockwise with the specified angle in degrees. The rotation is
    /// relative to the current viewer rotation position so if the viewer is already
    /// rotated 45.0 degrees and this is called with 45.0 the object will rotate to 90.0 degrees.
    /// </summary>
    /// <param name="angle">The angle in degrees.</param>
    /// <param name="withPreview">Shows a preview while rotating.</param>
    void RotateViewer(float angle, bool withPreview = false);

    /// <summary>
    /// Pan and zoom navigation state. These are normally handled by the
    /// FovState property.
    /// </summary>
    void SetFovState(FovState state);

    /// <summary>
    /// Set the viewer step layer selection state.  Step layers that are selectable
    /// will bbe revealed and usable in the viewer it true. False it will not.
    /// </summary>
    void SetLayerSelectionState(bool state);

    /// <summary>
    /// Counterpart of SetFovState.
    /// </summary>
    FovState GetFovState();

    /// <summary>
    /// A null color argument leaves that color unset.
    /// </summary>
    void SetFovLabel(string label, Color? labelColor, Color? backgroundColor);

    void ClearFovLabel();

    event EventHandler<AreaSelectionMadeEventArgs> AreaSelectionMade;

    /// <summary>
    /// Unlike RotateViewer, this takes a double angle and a WPF point as the rotation location.
    /// </summary>
    void RotateViewerAt(double angle, System.Windows.Point location);

    /// <summary>
    /// pixelSize sets the resolution; a smaller pixel size gives a larger bitmap for the same fov.
    /// </summary>
    System.Drawing.Bitmap GetImageFromFov(FovRectangle fov, Length pixelSize);

    /// <summary>
    /// Exposed as a delegate property, not an event, so a setter can replace every other
    /// subscriber.
    /// </summary>
    EventHandler<EventArgs<FovRectangle>> CurrentFovChanged { set; get; }
    #endregion Rotation

    /// <summary>
    /// Updates the polygon points of the given graphic at the current location.
    /// </summary>
    void UpdatePolygonPointsOnCurrentLocation(StagePointGraphic graphic);
}
