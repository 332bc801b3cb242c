/*
 * Exposes a settable SelectionMode with a SelectionModeChanged event; the enum defines three
 * modes.
 */
using System;

namespace Maps.Plugins.Interfaces.Services;

public interface ISelectionModeToggle
{
    event EventHandler<SelectionEventArgs> SelectionModeChanged;

    SelectionMode SelectionMode { get; set; }
}

public enum SelectionMode
{
    Default,
    SingleLayerSelectTiles,
    FixedTiles
}
