/*
 * Event payload carrying a SelectionMode value, get-only and set by the constructor.
 */
using System;

namespace Maps.Plugins.Interfaces.Services
{
    public class SelectionEventArgs : EventArgs
    {
        public SelectionMode SelectionMode { get; }

        public SelectionEventArgs(SelectionMode selectionMode)
        {
            SelectionMode = selectionMode;
        }
    }
}
