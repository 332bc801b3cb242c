// Stand-in for Emgu.CV's Image<TColor, TDepth>: a pinned TDepth[rows, cols, channels] array viewed by an
// OpenCvSharp Mat, with Emgu's region of interest (ROI) and the image operations the image-processing parts call.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Cv = OpenCvSharp;

namespace Emgu.CV
{
    public class Image<TColor, TDepth> : PinnedArray where TColor : struct, IColor where TDepth : new()
    {
        private static readonly int Channels = default(TColor).Dimension;
        private static readonly Cv.MatType MatType = Arr.Type(Arr.DepthOf(typeof(TDepth)), Channels);
        private Rectangle roi = Rectangle.Empty;
        private int imageWidth;
        private TDepth[,,] data;

        /// <summary>The pixels, [row, column, channel]; setting it makes the image view the new array, without ROI.</summary>
        public TDepth[,,] Data
        {
            get => data;
            set
            {
                Unpin();
                data = value;
                imageWidth = value.GetLength(1);
                roi = Rectangle.Empty;
                if (value.Length == 0) PinEmpty();
                else Pin(data, value.GetLength(0), value.GetLength(1), MatType);
            }
        }

        /// <summary>As in Emgu, byte rows are padded to a multiple of 4 bytes, so Data may hold more columns than Width.</summary>
        public Image(int width, int height)
        {
            imageWidth = width;
            int columns = typeof(TDepth) == typeof(byte) && (width & 3) != 0 && (Channels & 3) != 0 ? (width & ~3) + 4 : width;
            data = new TDepth[height, columns, Channels];
            if (width > 0 && height > 0) Pin(Data, height, width, MatType, (long)columns * Channels * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TDepth)));
            else PinEmpty();
        }

        public Image(Size size) : this(size.Width, size.Height) { }

        public Image(int width, int height, TColor value) : this(width, height)
        {
            SetValue(value);
        }

        public Image(TDepth[,,] data)
        {
            Data = data;
        }

        public Image(Bitmap bitmap) : this(bitmap.Width, bitmap.Height)
        {
            using (var bgra = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb))
            {
                using (var g = Graphics.FromImage(bgra)) g.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
                var bits = bgra.LockBits(new Rectangle(0, 0, bgra.Width, bgra.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    // ConvertChannels has no four-to-four case, so building a four-channel image
                    // such as Bgra from a Bitmap throws NotSupportedException here. Emgu supports
                    // this.
                    using (var src = Cv.Mat.FromPixelData(bgra.Height, bgra.Width, Cv.MatType.CV_8UC4, bits.Scan0, bits.Stride))
                    using (var converted = Mat.ConvertChannels(src, Channels))
                        converted.ConvertTo(Whole, MatType);
                }
                finally { bgra.UnlockBits(bits); }
            }
        }

        public Image(string fileName)
        {
            using (var src = Cv.Cv2.ImRead(fileName, Channels == 1 ? Cv.ImreadModes.Grayscale : Cv.ImreadModes.Color))
            {
                if (src.Empty()) throw new ArgumentException("Unable to load image " + fileName);
                Data = new TDepth[src.Rows, src.Cols, Channels];
                src.ConvertTo(Whole, MatType);
            }
        }

        protected override Cv.Mat MakeView() =>
            roi.IsEmpty ? Whole : new Cv.Mat(Whole, Arr.Rect(roi));

        /// <summary>The region later operations see; Rectangle.Empty restores the whole image.</summary>
        public Rectangle ROI
        {
            get => roi.IsEmpty ? new Rectangle(0, 0, imageWidth, Data.GetLength(0)) : roi;
            set
            {
                var whole = new Rectangle(0, 0, imageWidth, Data.GetLength(0));
                roi = value.IsEmpty || value == whole ? Rectangle.Empty : Rectangle.Intersect(value, whole);
                View = MakeView();
            }
        }

        public bool IsROISet => !roi.IsEmpty;

        public int Width => ROI.Width;

        public int Height => ROI.Height;

        public Size Size => ROI.Size;

        public int NumberOfChannels => Channels;

        public TColor this[int row, int column]
        {
            get
            {
                var c = new TColor();
                var s = new MCvScalar();
                double[] v = new double[4];
                for (int i = 0; i < Channels; i++) v[i] = System.Convert.ToDouble(Data[row, column, i]);
                s.V0 = v[0]; s.V1 = v[1]; s.V2 = v[2]; s.V3 = v[3];
                c.MCvScalar = s;
                return c;
            }
            set
            {
                var v = value.MCvScalar.ToArray();
                for (int i = 0; i < Channels; i++) Data[row, column, i] = Saturate(v[i]);
            }
        }

        public TColor this[Point location]
        {
            get => this[location.Y, location.X];
            set => this[location.Y, location.X] = value;
        }

        /// <summary>
        /// Only byte values are clamped (300 becomes 255). For other integer depths an out-of-range
        /// value makes Convert.ChangeType throw OverflowException, as 70000 does for ushort. Emgu's
        /// indexer saturates that value to 65535 instead.
        /// </summary>
        private static TDepth Saturate(double v)
        {
            if (typeof(TDepth) == typeof(byte)) v = Math.Max(0, Math.Min(255, Math.Round(v)));
            else if (typeof(TDepth) == typeof(int)) v = Math.Round(v);
            return (TDepth)System.Convert.ChangeType(v, typeof(TDepth));
        }

        /// <summary>A Mat header over this image's pixels (the ROI where one is set); disposing it leaves the image.</summary>
        public Mat Mat => new Mat(new Cv.Mat(Whole, Arr.Rect(ROI)), pin);

        public Image<TColor, TDepth> Copy()
        {
            var copy = new Image<TColor, TDepth>(Width, Height);
            View.CopyTo(copy.Whole);
            return copy;
        }

        public Image<TColor, TDepth> Copy(Image<Gray, byte> mask)
        {
            var copy = new Image<TColor, TDepth>(Width, Height);
            View.CopyTo(copy.Whole, mask.CvMat);
            return copy;
        }

        public Image<TColor, TDepth> Copy(Rectangle region)
        {
            var copy = new Image<TColor, TDepth>(region.Width, region.Height);
            using (var part = new Cv.Mat(View, Arr.Rect(region))) part.CopyTo(copy.Whole);
            return copy;
        }

        public Image<TColor, TDepth> Clone()
        {
            var clone = new Image<TColor, TDepth>(imageWidth, Data.GetLength(0));
            Whole.CopyTo(clone.Whole);
            clone.ROI = roi;
            return clone;
        }

        public Image<TOtherColor, TOtherDepth> Convert<TOtherColor, TOtherDepth>()
            where TOtherColor : struct, IColor where TOtherDepth : new()
        {
            var result = new Image<TOtherColor, TOtherDepth>(Width, Height);
            int otherChannels = default(TOtherColor).Dimension;
            if (otherChannels == Channels) View.ConvertTo(result.Whole, result.Whole.Type());
            else using (var c = Mat.ConvertChannels(View, otherChannels)) c.ConvertTo(result.Whole, result.Whole.Type());
            return result;
        }

        /// <summary>
        /// Returns a copy here, so writing to the result leaves this image unchanged. Emgu's
        /// GetSubRect returns an image that shares this image's pixels.
        /// </summary>
        public Image<TColor, TDepth> GetSubRect(Rectangle rect)
        {
            return Copy(rect);
        }

        private Image<TColor, TDepth> Apply(Action<Cv.Mat, Cv.Mat> op)
        {
            var result = new Image<TColor, TDepth>(Width, Height);
            op(View, result.Whole);
            ((ICvArray)result).AfterWrite();
            return result;
        }

        /// <summary>
        /// Only channel 0 of threshold and maxValue is used, and it is applied to every channel.
        /// Emgu applies each channel's own value when they differ.
        /// </summary>
        private Image<TColor, TDepth> Threshold(TColor threshold, TColor maxValue, Cv.ThresholdTypes type)
        {
            return Apply((s, d) => Cv.Cv2.Threshold(s, d, threshold.MCvScalar.V0, maxValue.MCvScalar.V0, type));
        }

        public Image<TColor, TDepth> ThresholdBinary(TColor threshold, TColor maxValue) => Threshold(threshold, maxValue, Cv.ThresholdTypes.Binary);

        public Image<TColor, TDepth> ThresholdBinaryInv(TColor threshold, TColor maxValue) => Threshold(threshold, maxValue, Cv.ThresholdTypes.BinaryInv);

        public Image<TColor, TDepth> ThresholdToZero(TColor threshold) => Threshold(threshold, new TColor(), Cv.ThresholdTypes.Tozero);

        public Image<TColor, TDepth> Erode(int iterations) =>
            Apply((s, d) => Cv.Cv2.Erode(s, d, null, null, iterations, Cv.BorderTypes.Constant, Cv.Scalar.All(double.MaxValue)));

        public Image<TColor, TDepth> Dilate(int iterations) =>
            Apply((s, d) => Cv.Cv2.Dilate(s, d, null, null, iterations, Cv.BorderTypes.Constant, Cv.Scalar.All(double.MinValue)));

        public void _Erode(int iterations)
        {
            using (var tmp = View.Clone()) Cv.Cv2.Erode(tmp, View, null, null, iterations, Cv.BorderTypes.Constant, Cv.Scalar.All(double.MaxValue));
        }

        public void _Dilate(int iterations)
        {
            using (var tmp = View.Clone()) Cv.Cv2.Dilate(tmp, View, null, null, iterations, Cv.BorderTypes.Constant, Cv.Scalar.All(double.MinValue));
        }

        public Image<TColor, TDepth> MorphologyEx(MorphOp operation, IInputArray kernel, Point anchor, int iterations, BorderType borderType, MCvScalar borderValue) =>
            Apply((s, d) => Cv.Cv2.MorphologyEx(s, d, (Cv.MorphTypes)operation, Arr.In(kernel), Arr.Pt(anchor), iterations, (Cv.BorderTypes)borderType, borderValue.ToScalar()));

        public Image<TColor, TDepth> Not() => Apply((s, d) => Cv.Cv2.BitwiseNot(s, d));

        public Image<TColor, TDepth> And(Image<TColor, TDepth> other) => Apply((s, d) => Cv.Cv2.BitwiseAnd(s, other.View, d));

        public Image<TColor, TDepth> Or(Image<TColor, TDepth> other) => Apply((s, d) => Cv.Cv2.BitwiseOr(s, other.View, d));

        public Image<TColor, TDepth> Sub(Image<TColor, TDepth> other) => Apply((s, d) => Cv.Cv2.Subtract(s, other.View, d));

        public Image<TColor, TDepth> Sub(TColor value) => Apply((s, d) => Cv.Cv2.Subtract(s, value.MCvScalar.ToScalar(), d));

        public Image<TColor, TDepth> Add(Image<TColor, TDepth> other) => Apply((s, d) => Cv.Cv2.Add(s, other.View, d));

        public Image<TColor, TDepth> Mul(double scale) => Apply((s, d) => s.ConvertTo(d, s.Type(), scale));

        public Image<TColor, TDepth> AbsDiff(Image<TColor, TDepth> other) => Apply((s, d) => Cv.Cv2.Absdiff(s, other.View, d));

        public Image<TColor, TDepth> SmoothGaussian(int kernelSize) =>
            Apply((s, d) => Cv.Cv2.GaussianBlur(s, d, new Cv.Size(kernelSize, kernelSize), 0));

        public Image<TColor, TDepth> SmoothMedian(int size) => Apply((s, d) => Cv.Cv2.MedianBlur(s, d, size));

        public Image<TColor, TDepth> Resize(int width, int height, Inter interpolationType)
        {
            var result = new Image<TColor, TDepth>(width, height);
            Cv.Cv2.Resize(View, result.Whole, new Cv.Size(width, height), 0, 0, (Cv.InterpolationFlags)interpolationType);
            return result;
        }

        public Image<TColor, TDepth> Resize(double scale, Inter interpolationType) =>
            Resize((int)(Width * scale), (int)(Height * scale), interpolationType);

        public void SetValue(TColor color) => View.SetTo(color.MCvScalar.ToScalar());

        public void SetValue(TColor color, Image<Gray, byte> mask) => View.SetTo(color.MCvScalar.ToScalar(), mask.CvMat);

        public void SetValue(double value) => View.SetTo(Cv.Scalar.All(value));

        public void SetValue(double value, Image<Gray, byte> mask) => View.SetTo(Cv.Scalar.All(value), mask.CvMat);

        public void SetZero() => View.SetTo(Cv.Scalar.All(0));

        public int[] CountNonzero()
        {
            var counts = new int[Channels];
            if (Channels == 1) counts[0] = Cv.Cv2.CountNonZero(View);
            else
            {
                var planes = Cv.Cv2.Split(View);
                for (int i = 0; i < Channels; i++) { counts[i] = Cv.Cv2.CountNonZero(planes[i]); planes[i].Dispose(); }
            }
            return counts;
        }

        public void MinMax(out double[] minValues, out double[] maxValues, out Point[] minLocations, out Point[] maxLocations)
        {
            minValues = new double[Channels]; maxValues = new double[Channels];
            minLocations = new Point[Channels]; maxLocations = new Point[Channels];
            var planes = Channels == 1 ? new[] { View } : Cv.Cv2.Split(View);
            for (int i = 0; i < Channels; i++)
            {
                Cv.Cv2.MinMaxLoc(planes[i], out double min, out double max, out Cv.Point minLoc, out Cv.Point maxLoc);
                minValues[i] = min; maxValues[i] = max;
                minLocations[i] = Arr.Pt(minLoc); maxLocations[i] = Arr.Pt(maxLoc);
                if (Channels > 1) planes[i].Dispose();
            }
        }

        public void CopyTo(Image<TColor, TDepth> destination) => View.CopyTo(destination.View);

        public void Save(string fileName) => Cv.Cv2.ImWrite(fileName, View);

        /// <summary>
        /// Always gives a 32bpp ARGB bitmap with opaque alpha here. Emgu returns a 24bpp bitmap for
        /// Bgr and an 8bpp indexed gray bitmap for Gray byte images.
        /// </summary>
        public Bitmap ToBitmap()
        {
            using (var bgra = new Cv.Mat())
            {
                using (var eight = new Cv.Mat())
                {
                    View.ConvertTo(eight, Arr.Type(DepthType.Cv8U, Channels));
                    Cv.Cv2.CvtColor(eight, bgra, Channels == 1 ? Cv.ColorConversionCodes.GRAY2BGRA : Cv.ColorConversionCodes.BGR2BGRA);
                }
                var bitmap = new Bitmap(bgra.Cols, bgra.Rows, PixelFormat.Format32bppArgb);
                var bits = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                try
                {
                    using (var dst = Cv.Mat.FromPixelData(bitmap.Height, bitmap.Width, Cv.MatType.CV_8UC4, bits.Scan0, bits.Stride))
                        bgra.CopyTo(dst);
                }
                finally { bitmap.UnlockBits(bits); }
                return bitmap;
            }
        }

        public void AvgSdv(out TColor average, out MCvScalar sdv, Image<Gray, byte> mask = null)
        {
            Cv.Cv2.MeanStdDev(View, out Cv.Scalar mean, out Cv.Scalar std, mask?.CvMat);
            average = new TColor { MCvScalar = new MCvScalar(mean.Val0, mean.Val1, mean.Val2, mean.Val3) };
            sdv = new MCvScalar(std.Val0, std.Val1, std.Val2, std.Val3);
        }

        public static Image<TColor, TDepth> operator &(Image<TColor, TDepth> a, Image<TColor, TDepth> b) => a.And(b);

        public static Image<TColor, TDepth> operator |(Image<TColor, TDepth> a, Image<TColor, TDepth> b) => a.Or(b);

        public static Image<TColor, TDepth> operator +(Image<TColor, TDepth> a, Image<TColor, TDepth> b) => a.Add(b);

        public static Image<TColor, TDepth> operator -(Image<TColor, TDepth> a, Image<TColor, TDepth> b) => a.Sub(b);

        public static Image<TColor, TDepth> operator +(Image<TColor, TDepth> image, double value) =>
            image.Apply((s, d) => Cv.Cv2.Add(s, Cv.Scalar.All(value), d));

        public static Image<TColor, TDepth> operator -(Image<TColor, TDepth> image, double value) =>
            image.Apply((s, d) => Cv.Cv2.Subtract(s, Cv.Scalar.All(value), d));

        public static Image<TColor, TDepth> operator *(Image<TColor, TDepth> image, double scale) => image.Mul(scale);

        public static Image<TColor, TDepth> operator ~(Image<TColor, TDepth> image) => image.Not();

        public bool Equals(Image<TColor, TDepth> other)
        {
            if (other == null || other.Size != Size) return false;
            using (var diff = new Cv.Mat())
            {
                Cv.Cv2.Compare(View, other.View, diff, Cv.CmpTypes.NE);
                return Cv.Cv2.CountNonZero(diff.Reshape(1)) == 0;
            }
        }
    }
}
