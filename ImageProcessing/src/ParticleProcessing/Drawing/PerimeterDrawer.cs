using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.CvEnum;
using ImageProcessing.Extensions;
using Welteren.Utils.Common.Geometry;
using Emgu.CV.Util;
using Emgu.CV.Structure;

namespace ImageProcessing.ParticleProcessing.Drawing
{
    /// <summary>
    /// provides a way to render grain perimeters to an image for future processing
    /// </summary>
    public class PerimeterDrawer
    {
        private static readonly MCvScalar MCvWhite = new MCvScalar(255);

        private readonly Point[][] _perimters;
        private readonly Rectangle _perimeterBounds;
        private readonly bool[] _perimetersThatCanBeDrawnWithFastRenderCode;

        public PerimeterDrawer(ICollection<Point[]> perimters)
        {
            // Perimeters are shifted so the bounding box starts at the origin, which lets pixel
            // coordinates index the image directly.
            this._perimeterBounds = perimters.GetBoundingBox();
            if (this._perimeterBounds.X != 0 || this._perimeterBounds.Y != 0)
            {
                this._perimters = TranslatePerimeterToOrigin(perimters, this._perimeterBounds);
                // After translation, only Width and Height of the bounds are still meaningful.
                this._perimeterBounds.X = this._perimeterBounds.Y = 0;
            }
            else
            {
                this._perimters = perimters.ToArray();
            }

            this._perimetersThatCanBeDrawnWithFastRenderCode = TestIfFastRenderPossible(this._perimters);
        }

        /// <summary>
        /// Computed once in the constructor so each render only reads these flags.
        /// </summary>
        static bool[] TestIfFastRenderPossible(Point[][] perimeters)
        {
            var ret = new bool[perimeters.Length];

            for (var i = 0 ; i < perimeters.Length ; i++)
            {
                ret[i] = TestIfFastRenderIsPossibleForSinglePerimeter(perimeters[i]);
            }

            return ret;
        }
        
        static bool TestIfFastRenderIsPossibleForSinglePerimeter(Point[] singlePerimeter)
        {
            // the fast render code will not work if any points are discontinous
            if (singlePerimeter.Length <= 1) return true;
            // Fast rendering needs consecutive points to be 4-neighbours (L1 distance at most 1);
            // one diagonal step or gap sends the whole perimeter to contour tracing.
            for (var i = 1; i < singlePerimeter.Length; i++)
            {
                if (singlePerimeter[i].L1Distance(singlePerimeter[i - 1]) > 1)
                    return false;
            }

            return true;
        }

        static Point[][] TranslatePerimeterToOrigin(IEnumerable<Point[]> points, Rectangle perimeterBounds)
        {
            return points.Select(perimeter => perimeter.Translate(-perimeterBounds.X, -perimeterBounds.Y)).ToArray();
        }

        /// <summary>
        /// returns an image of white pixels wherever perimeters are present
        /// </summary>
        public Image<Gray, byte> PerimeterImage
        {
            get
            {
                // width and height are "len + 1" to account for nodes equal to len
                var image = new Image<Gray, byte>(this._perimeterBounds.Width + 1, this._perimeterBounds.Height + 1);

                // Perimeters with gaps are traced by OpenCV; contiguous ones are then written
                // straight into the pixel array. Both write 255, so the order does not change the
                // result.
                this.CreateImageFromPerimetersSlow(image);
                this.CreateImageFromPerimetersFast(image.Data);
                return image;
            }
        }

        void CreateImageFromPerimetersFast(byte[,,] rawPixels)
        {
            for (var index = 0; index < this._perimetersThatCanBeDrawnWithFastRenderCode.Length; index++)
            {
                if (this._perimetersThatCanBeDrawnWithFastRenderCode[index])
                    DrawSinglePerimeter(rawPixels, this._perimters[index]);
            }
        }

        /// <summary>
        /// Assumes every point lies inside the image; a point outside throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static void DrawSinglePerimeter(byte[,,] rawPixels, IEnumerable<Point> perimeter)
        {
            foreach (var point in perimeter)
                // perimeters can be drawn REALLY fast when we know for certain they're not diagonal or split up into islands
                rawPixels[point.Y, point.X, 0] = 255;
        }

        /// <summary>
        /// Collects only the perimeters that failed the continuity test.
        /// </summary>
        void CreateImageFromPerimetersSlow(Image<Gray, byte> destination)
        {
            var perimetersToTrace = new List<Point[]>();
            for (int index = 0; index < this._perimetersThatCanBeDrawnWithFastRenderCode.Length; index++)
            {
                if (!this._perimetersThatCanBeDrawnWithFastRenderCode[index])
                    perimetersToTrace.Add(this._perimters[index]);
            }

            // Index -1 draws every contour; thickness 1 draws only each contour's outline rather than
            // filling its interior.
            using (var vecPerimeters = new VectorOfVectorOfPoint(perimetersToTrace.ToArray()))
                CvInvoke.DrawContours(destination, vecPerimeters, -1, MCvWhite, 1, LineType.EightConnected);
        }
    }
}
