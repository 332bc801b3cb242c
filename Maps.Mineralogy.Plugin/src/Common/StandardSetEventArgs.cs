/*
 * Event data carrying the index of the standard that was set.
 */
using System;

namespace Maps.Mineralogy.Plugin.Common
{
    public class StandardSetEventArgs : EventArgs
    {
        public StandardSetEventArgs(int standardIndex)
        {
            this.StandardIndex = standardIndex;
        }

        public int StandardIndex { get; }
    }
}
