/*
 * Base for stage geometry types; raises an event when the geometry changes.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public interface IStageGeometry
    {
        event EventHandler StageGeometryChanged;
    }
}
