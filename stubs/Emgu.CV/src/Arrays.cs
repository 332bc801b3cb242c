// Stand-in for Emgu.CV's array types (IInputArray family, Mat, Matrix<T>, CvException): each holds or views an
// OpenCvSharp Mat that the CvInvoke stand-in hands to OpenCvSharp.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Cv = OpenCvSharp;

namespace Emgu.CV
{
    public interface IInputArray { }

    public interface IOutputArray { }

    public interface IInputOutputArray : IInputArray, IOutputArray { }

    public interface IInputArrayOfArrays : IInputArray { }

    public interface IOutputArrayOfArrays : IOutputArray { }

    /// <summary>What every array of this stand-in gives OpenCvSharp: a Mat to read or write, and a call once written.</summary>
    internal interface ICvArray
    {
        Cv.Mat CvMat { get; }

        void AfterWrite();
    }

    internal static class Arr
    {
        public static Cv.Mat In(IInputArray a) => a == null ? null : ((ICvArray)a).CvMat;

        public static Cv.Mat Out(IOutputArray a) => a == null ? null : ((ICvArray)a).CvMat;

        public static void Written(IOutputArray a) => (a as ICvArray)?.AfterWrite();

        public static Cv.MatType Type(DepthType depth, int channels) => Cv.MatType.MakeType((int)depth, channels);

        public static DepthType DepthOf(Type t)
        {
            if (t == typeof(byte)) return DepthType.Cv8U;
            if (t == typeof(sbyte)) return DepthType.Cv8S;
            if (t == typeof(ushort)) return DepthType.Cv16U;
            if (t == typeof(short)) return DepthType.Cv16S;
            if (t == typeof(int)) return DepthType.Cv32S;
            if (t == typeof(float)) return DepthType.Cv32F;
            if (t == typeof(double)) return DepthType.Cv64F;
            throw new NotSupportedException("Depth " + t);
        }

        public static Rectangle Rect(Cv.Rect r) => new Rectangle(r.X, r.Y, r.Width, r.Height);

        public static Cv.Rect Rect(Rectangle r) => new Cv.Rect(r.X, r.Y, r.Width, r.Height);

        public static Size Size(Cv.Size s) => new Size(s.Width, s.Height);

        public static Cv.Size Size(Size s) => new Cv.Size(s.Width, s.Height);

        public static Cv.Point Pt(Point p) => new Cv.Point(p.X, p.Y);

        public static Point Pt(Cv.Point p) => new Point(p.X, p.Y);
    }

    /// <summary>A pinned managed array, released once its owner and every Mat header over it are disposed.</summary>
    internal sealed class Pin
    {
        private GCHandle handle;
        private int users = 1;

        public Pin(Array data) { handle = GCHandle.Alloc(data, GCHandleType.Pinned); }

        public IntPtr Address => handle.AddrOfPinnedObject();

        public Pin AddUser()
        {
            lock (this) users++;
            return this;
        }

        public void Release()
        {
            lock (this)
            {
                if (--users == 0 && handle.IsAllocated) handle.Free();
            }
        }
    }

    /// <summary>A managed array pinned and viewed by an OpenCvSharp Mat, as Emgu's Image and Matrix share their Data.</summary>
    public abstract class PinnedArray : IInputOutputArray, ICvArray, IDisposable
    {
        internal Pin pin;
        private int rows, cols;
        private long step;
        private Cv.MatType type;
        private IntPtr viewData;
        private Array pinnedData;
        private Cv.Mat whole;
        private Cv.Mat view;

        protected void Pin(Array data, int rows, int cols, Cv.MatType type, long step = 0)
        {
            pinnedData = data;
            this.rows = rows; this.cols = cols; this.type = type; this.step = step;
            Repin();
        }

        /// <summary>As with Emgu's managed images, the pixels stay usable after Dispose: the next use pins them again.</summary>
        private void Repin()
        {
            pin = new Pin(pinnedData);
            whole = Cv.Mat.FromPixelData(rows, cols, type, pin.Address, step);
            view = null;
            View = MakeView();
        }

        protected void PinEmpty()
        {
            pinnedData = null;
            whole = new Cv.Mat();
            View = whole;
        }

        internal Cv.Mat Whole
        {
            get
            {
                if (whole == null && pinnedData != null) Repin();
                return whole;
            }
        }

        internal Cv.Mat View
        {
            get
            {
                if (view == null && pinnedData != null) Repin();
                return view;
            }
            set
            {
                if (view != null && view != whole && view != value) view.Dispose();
                view = value;
                viewData = value.Data;
            }
        }

        internal Cv.Mat CvMat => View;

        Cv.Mat ICvArray.CvMat => View;

        /// <summary>Where OpenCV gave the view new memory (another size or type), the result is copied back into the data.</summary>
        void ICvArray.AfterWrite()
        {
            if (view == null || view.Data == viewData) return;
            var written = view;
            if (written == whole) whole = Cv.Mat.FromPixelData(rows, cols, type, pin.Address, step);
            view = null;
            View = MakeView();
            if (written.Rows == View.Rows && written.Cols == View.Cols && written.Channels() == View.Channels())
            {
                if (written.Type() == View.Type()) written.CopyTo(View);
                else written.ConvertTo(View, View.Type());
            }
            written.Dispose();
        }

        protected abstract Cv.Mat MakeView();

        protected void Unpin()
        {
            if (view != null && view != whole) view.Dispose();
            whole?.Dispose();
            view = whole = null;
            pin?.Release();
            pin = null;
        }

        public virtual void Dispose()
        {
            Unpin();
            GC.SuppressFinalize(this);
        }

        ~PinnedArray()
        {
            pin?.Release();
        }
    }

    public class Mat : IInputOutputArray, IInputArrayOfArrays, IOutputArrayOfArrays, ICvArray, IDisposable
    {
        internal Cv.Mat Inner;

        public Mat() { Inner = new Cv.Mat(); }

        public Mat(int rows, int cols, DepthType type, int channels) { Inner = new Cv.Mat(rows, cols, Arr.Type(type, channels)); }

        public Mat(Size size, DepthType type, int channels) : this(size.Height, size.Width, type, channels) { }

        private Pin pin;

        internal Mat(Cv.Mat inner, Pin pin = null)
        {
            Inner = inner;
            this.pin = pin?.AddUser();
        }

        Cv.Mat ICvArray.CvMat => Inner;

        void ICvArray.AfterWrite() { }

        public int Rows => Inner.Rows;

        public int Cols => Inner.Cols;

        public int Width => Inner.Cols;

        public int Height => Inner.Rows;

        public Size Size => new Size(Inner.Cols, Inner.Rows);

        public DepthType Depth => (DepthType)Inner.Depth();

        public int NumberOfChannels => Inner.Channels();

        public bool IsEmpty => Inner.Empty();

        public int ElementSize => Inner.ElemSize();

        public IntPtr DataPointer => Inner.Data;

        public int Step => (int)Inner.Step();

        /// <summary>
        /// tryShareData is ignored, so the image is always a copy. Emgu may share the Mat's data
        /// when asked to. Channel changes work only between the pairs that ConvertChannels lists.
        /// Asking for four channels from a one- or three-channel Mat therefore throws
        /// NotSupportedException here, whereas Emgu converts it.
        /// </summary>
        public Image<TColor, TDepth> ToImage<TColor, TDepth>(bool tryShareData = false) where TColor : struct, IColor where TDepth : new()
        {
            var image = new Image<TColor, TDepth>(Inner.Cols, Inner.Rows);
            var target = image.CvMat;
            int channels = default(TColor).Dimension;
            using (var src = Inner.Channels() == channels ? Inner.Clone() : ConvertChannels(Inner, channels))
            {
                if (src.Depth() == target.Depth()) src.CopyTo(target);
                else src.ConvertTo(target, target.Type());
            }
            return image;
        }

        internal static Cv.Mat ConvertChannels(Cv.Mat m, int channels)
        {
            var result = new Cv.Mat();
            if (m.Channels() == 1 && channels == 3) Cv.Cv2.CvtColor(m, result, Cv.ColorConversionCodes.GRAY2BGR);
            else if (m.Channels() == 3 && channels == 1) Cv.Cv2.CvtColor(m, result, Cv.ColorConversionCodes.BGR2GRAY);
            else if (m.Channels() == 4 && channels == 3) Cv.Cv2.CvtColor(m, result, Cv.ColorConversionCodes.BGRA2BGR);
            else if (m.Channels() == 4 && channels == 1) Cv.Cv2.CvtColor(m, result, Cv.ColorConversionCodes.BGRA2GRAY);
            else throw new NotSupportedException(m.Channels() + " to " + channels + " channels");
            return result;
        }

        public Array GetData()
        {
            if (Inner.Empty()) return null;
            Type t = ElementType(Depth);
            int channels = Inner.Channels();
            Array data = channels == 1 ? Array.CreateInstance(t, Inner.Rows, Inner.Cols) : Array.CreateInstance(t, Inner.Rows, Inner.Cols, channels);
            var h = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                using (var dst = Cv.Mat.FromPixelData(Inner.Rows, Inner.Cols, Inner.Type(), h.AddrOfPinnedObject()))
                    Inner.CopyTo(dst);
            }
            finally { h.Free(); }
            return data;
        }

        internal static Type ElementType(DepthType d)
        {
            switch (d)
            {
                case DepthType.Cv8U: return typeof(byte);
                case DepthType.Cv8S: return typeof(sbyte);
                case DepthType.Cv16U: return typeof(ushort);
                case DepthType.Cv16S: return typeof(short);
                case DepthType.Cv32S: return typeof(int);
                case DepthType.Cv32F: return typeof(float);
                default: return typeof(double);
            }
        }

        public void SetTo(MCvScalar value, IInputArray mask = null) => Inner.SetTo(value.ToScalar(), Arr.In(mask));

        public void CopyTo(IOutputArray dst, IInputArray mask = null)
        {
            var target = Arr.Out(dst);
            if (mask == null) Inner.CopyTo(target); else Inner.CopyTo(target, Arr.In(mask));
            Arr.Written(dst);
        }

        public void ConvertTo(IOutputArray dst, DepthType rtype, double alpha = 1, double beta = 0)
        {
            var target = Arr.Out(dst);
            var type = rtype == DepthType.Default ? Inner.Type() : Arr.Type(rtype, Inner.Channels());
            if (ReferenceEquals(target, Inner))
            {
                using (var tmp = new Cv.Mat())
                {
                    Inner.ConvertTo(tmp, type, alpha, beta);
                    tmp.CopyTo(Inner);
                }
            }
            else Inner.ConvertTo(target, type, alpha, beta);
            Arr.Written(dst);
        }

        public Mat Clone() => new Mat(Inner.Clone());

        public void Dispose()
        {
            Inner?.Dispose();
            Inner = null;
            pin?.Release();
            pin = null;
        }
    }

    public class Matrix<TDepth> : PinnedArray where TDepth : new()
    {
        public TDepth[,] Data { get; }

        public Matrix(int rows, int cols)
        {
            Data = new TDepth[rows, cols];
            if (rows > 0 && cols > 0) Pin(Data, rows, cols, Arr.Type(Arr.DepthOf(typeof(TDepth)), 1));
            else PinEmpty();
        }

        protected override Cv.Mat MakeView() => Whole;

        public int Rows => Data.GetLength(0);

        public int Cols => Data.GetLength(1);

        public Size Size => new Size(Cols, Rows);

        public int Width => Cols;

        public int Height => Rows;

        public TDepth this[int row, int col]
        {
            get => Data[row, col];
            set => Data[row, col] = value;
        }

        public Mat Mat => new Mat(new Cv.Mat(View, new Cv.Rect(0, 0, View.Cols, View.Rows)), pin);
    }

    public class CvException : Exception
    {
        public CvException(string message, Exception inner) : base(message, inner) { }
    }

    public class Moments : IDisposable
    {
        public double M00, M10, M01, M20, M11, M02, M30, M21, M12, M03;
        public double Mu20, Mu11, Mu02, Mu30, Mu21, Mu12, Mu03;

        internal Moments(Cv.Moments m)
        {
            M00 = m.M00; M10 = m.M10; M01 = m.M01; M20 = m.M20; M11 = m.M11; M02 = m.M02;
            M30 = m.M30; M21 = m.M21; M12 = m.M12; M03 = m.M03;
            Mu20 = m.Mu20; Mu11 = m.Mu11; Mu02 = m.Mu02; Mu30 = m.Mu30; Mu21 = m.Mu21; Mu12 = m.Mu12; Mu03 = m.Mu03;
        }

        public PointF GravityCenter => new PointF((float)(M10 / M00), (float)(M01 / M00));

        /// <summary>
        /// Dispose does nothing here, because the moments are plain copied fields. Emgu's Moments
        /// wraps native memory that Dispose releases.
        /// </summary>
        public void Dispose() { }
    }
}
