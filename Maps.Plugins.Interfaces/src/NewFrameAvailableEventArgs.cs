/*
 * Describes a frame reached through a raw pointer: pixel dimensions, depth, top of the pixel range
 * and row stride, all freely settable.
 */
using System;
using System.Drawing;

namespace Maps.Plugins.Interfaces
{
    public class NewFrameAvailableEventArgs : EventArgs
    {
        public Size PixelSize { get; set; }
        public int PixelDepth { get; set; }
        public ushort PixelRangeMax { get; set; }
        public IntPtr Buffer { get; set; }
        public int Stride { get; set; }
    }
}
