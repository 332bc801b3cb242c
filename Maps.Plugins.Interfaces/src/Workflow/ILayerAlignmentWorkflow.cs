/*
 * Layer alignment workflow. It starts on a list of layer Guids with a fine-alignment-only flag,
 * point pairs and a point count. Layers are dragged by a move vector, and CanDragLayer answers per
 * layer Guid.
 */
namespace Maps.Plugins.Interfaces.Workflow
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    public interface ILayerAlignmentWorkflow : IWorkflow
    {
        bool CanDragLayer(Guid layerGuid);
        void DragAlignLayers(Point moveVector);
        void StartWorkflow(IList<Guid> layers, bool justFineAlignment, List<KeyValuePair<Point, Point>> points, int numPoints);
    }
}
