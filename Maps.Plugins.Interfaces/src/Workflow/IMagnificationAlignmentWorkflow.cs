/*
 * Has the same members as the layer alignment workflow, but StartWorkflow defaults points to null
 * and numPoints to 1, so a caller may pass only the Guids and the fine-alignment flag.
 */
namespace Maps.Plugins.Interfaces.Workflow
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    public interface IMagnificationAlignmentWorkflow : IWorkflow
    {
        void StartWorkflow(IList<Guid> guids, bool justFineAlignment, List<KeyValuePair<Point, Point>> points = null, int numPoints = 1);
        bool CanDragLayer(Guid layerGuid);
        void DragAlignLayers(Point moveVector);
    }
}
