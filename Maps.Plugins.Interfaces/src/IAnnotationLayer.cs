using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces.VectorGraphics;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Contract for a drawn annotation on the map; it is both a visible layer and a plugin-owned
    /// layer, and raises property change notifications.
    /// </summary>
    public interface IAnnotationLayer : IVisibleLayer, INotifyPropertyChanged, ILayerPluginInfo, ILayerGroup
    {
        /// <summary>
        /// The one plug-in id of the layer, as a visible layer and as a group.
        /// </summary>
        new System.Guid PluginGuid { get; set; }

        Color Color { get; set; }
        Length Width { get; set; }
        Length Height { get; set; }
        Position Origin { get; set; }
        Angle Rotation { get; set; }
        /// <summary>
        /// Kept apart from Rotation so the stage angle the annotation was drawn at is stored
        /// separately from its own rotation.
        /// </summary>
        Angle StageRotation { get; set; }
        double FillOpacity { get; set; }
        string Notes { get; set; }
        bool IsArea { get; }
        /// <summary>
        /// The drag events form a sequence: DragStarted, then PreviewDragging and Dragging while
        /// moving, then DragFinished.
        /// </summary>
        event System.EventHandler DragStarted;
        event System.EventHandler<PreviewLayerDraggingEventArgs> PreviewDragging;
        event System.EventHandler<LayerDraggingEventArgs> Dragging;
        event System.EventHandler<LayerDraggedEventArgs> DragFinished;
        System.Windows.Media.Matrix Transform { get; }

        /// <summary>The layer's transform combined with those of the groups above it.</summary>
        System.Windows.Media.Matrix AggregatedTransform { get; }

        IAnnotationLayerMicroscopeData MicroscopeData { get; }
        /// <summary>
        /// Returns the origin after Transform is applied, which can differ from Origin when the
        /// annotation is rotated.
        /// </summary>
        Position GetTransformedOrigin();
        /// <summary>
        /// Sets the coordinates that correspond to the upper-left corner of the bounding box of the annotation,
        /// used when refreshing annotations.
        /// </summary>
        /// <param name="position">The coordinates to set</param>
        void SetTransformedOrigin(Position position);
        bool IsEllipse { get; set; }
        List<VectorGraphicsObject> VectorGraphics { get; }
        /// <summary>
        /// Null leaves the minimum visible length unset.
        /// </summary>
        Length? MinVisibleLength { get; set; }
        bool DisplayNotesInCenter { get; set; }
        Maps.Plugins.DataTypes.PositionValue StagePosition { get; }
        FovRectangle GetVisibleBounds();
    }
}
