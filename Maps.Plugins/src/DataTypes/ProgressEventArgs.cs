/*
 * Carries one progress number to event handlers, stored exactly as passed in.
 */
using System;

namespace Maps.Plugins.DataTypes
{
    public class ProgressEventArgs : EventArgs
    {
        public double Progress { get; }

        public ProgressEventArgs(double progress)
        {
            Progress = progress;
        }

    }
}
