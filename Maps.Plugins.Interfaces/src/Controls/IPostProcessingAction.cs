/*
 * Extends an action with a display brush and the layer Type that the action targets.
 */
using System;
using System.Windows.Media;

namespace Maps.Plugins.Interfaces.Controls
{
    public interface IPostProcessingAction : IAction
    {
        SolidColorBrush Color { get; }
        Type LayerType { get; }
    }
}
