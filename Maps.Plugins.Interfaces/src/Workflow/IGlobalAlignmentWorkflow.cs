/*
 * Workflow started from a list of point pairs, with the point count passed separately.
 */
namespace Maps.Plugins.Interfaces.Workflow
{
    using System.Collections.Generic;
    using System.Windows;

    public interface IGlobalAlignmentWorkflow : IWorkflow
    {
        void StartWorkflow(List<KeyValuePair<Point, Point>> points, int numPoints);
    }
}
