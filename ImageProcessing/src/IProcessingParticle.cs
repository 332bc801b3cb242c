/*
 * A disposable particle under splitting: its 8-bit BSE data, gray mask, pixel list, bounding
 * rectangle, offset within the tile image, and count of nonzero mask pixels.
 */
using Emgu.CV;
using Emgu.CV.Structure;
using ImageProcessing.ParticleProcessing.MLA;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ImageProcessing;
public interface IProcessingParticle : IDisposable
{
    IImage8Bit BseData { get; }
    Image<Gray, byte> Mask { get; }
    List<Point> Pixels { get; }
    Rectangle BoundingRectangle { get; }
    int XOffsetFromTileImage { get; }
    int YOffsetFromTileImage { get; }
    int CountNonZeroPixelsInMask { get; }
}
