/*
 * Holds one particle cut from a tile image: its BseData image, a binary mask, its pixel list,
 * bounds and offsets from the tile image. It releases both images when disposed.
 * ProcessingParticleCreator builds instances from groups of labelled pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;
using ImageProcessing.ParticleProcessing.MLA;
using Welteren.Utils.Common.Geometry;

namespace ImageProcessing
{
    public class ProcessingParticle : IProcessingParticle, IDisposable
    {
        /// <summary>
        /// CvInvoke.CountNonZero runs on every read, so the count reflects any later writes to
        /// Mask.
        /// </summary>
        public int CountNonZeroPixelsInMask => CvInvoke.CountNonZero(Mask);

        public ProcessingParticle(Image<Gray, byte> bseData, Image<Gray, byte> mask, List<Point> pixels, Rectangle boundingRectangle, int xOffset, int yOffset)
        {
            // Dispose releases BseData.Image and Mask, so a caller should not use the mask it
            // passed in after disposing the particle.
            BseData = new Image8Bit(bseData);
            Pixels = pixels;
            XOffsetFromTileImage = xOffset;
            YOffsetFromTileImage = yOffset;
            Mask = mask;
            BoundingRectangle = boundingRectangle;
        }

        public IImage8Bit BseData { get; }
        public Image<Gray, byte> Mask { get; }
        public List<Point> Pixels { get; }
        public Rectangle BoundingRectangle { get; }
        public int XOffsetFromTileImage { get; }
        public int YOffsetFromTileImage { get; }

        public override string ToString()
        {
            // Bounds at (10,20) with size 5 by 8 give "(10,20) (5 x 8)".
            return string.Format("({0},{1}) ({2} x {3})",
                BoundingRectangle.X, BoundingRectangle.Y, BoundingRectangle.Width, BoundingRectangle.Height);
        }

        public void Dispose()
        {
            BseData?.Image.Dispose();
            Mask.Dispose();
        }
    }
}
