// Stand-in for Emgu.CV's point vectors (Emgu.CV.Util): managed lists that the CvInvoke stand-in hands to OpenCvSharp.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Cv = OpenCvSharp;

namespace Emgu.CV.Util
{
    public class VectorOfPoint : IInputOutputArray, ICvArray, IDisposable
    {
        private readonly List<Point> points = new List<Point>();
        private Cv.Mat mat;

        public VectorOfPoint() { }

        public VectorOfPoint(Point[] values) { points.AddRange(values); }

        public VectorOfPoint(IEnumerable<Point> values) { points.AddRange(values); }

        public int Size => points.Count;

        public Point this[int index] => points[index];

        public Point[] ToArray() => points.ToArray();

        public void Push(Point[] values) => points.AddRange(values);

        public void Push(VectorOfPoint other) => points.AddRange(other.points);

        public void Clear() => points.Clear();

        internal Cv.Point[] CvPoints => points.Select(Arr.Pt).ToArray();

        internal void Set(IEnumerable<Cv.Point> values)
        {
            points.Clear();
            points.AddRange(values.Select(Arr.Pt));
        }

        Cv.Mat ICvArray.CvMat
        {
            get
            {
                mat?.Dispose();
                mat = points.Count == 0 ? new Cv.Mat() : Cv.Mat.FromArray(CvPoints);
                return mat;
            }
        }

        void ICvArray.AfterWrite()
        {
            if (mat == null) return;
            var result = new List<Point>();
            if (!mat.Empty())
            {
                using (var asInt = new Cv.Mat())
                {
                    mat.ConvertTo(asInt, Cv.MatType.CV_32SC2);
                    asInt.GetArray(out Cv.Point[] written);
                    result.AddRange(written.Select(Arr.Pt));
                }
            }
            points.Clear();
            points.AddRange(result);
        }

        /// <summary>
        /// Only the cached Mat is released and the points stay readable afterwards, unlike Emgu.CV,
        /// whose Dispose frees the vector's native storage.
        /// </summary>
        public void Dispose()
        {
            mat?.Dispose();
            mat = null;
        }
    }

    public class VectorOfVectorOfPoint : IInputOutputArray, IInputArrayOfArrays, IOutputArrayOfArrays, IDisposable
    {
        private readonly List<VectorOfPoint> vectors = new List<VectorOfPoint>();

        public VectorOfVectorOfPoint() { }

        public VectorOfVectorOfPoint(Point[][] values)
        {
            foreach (var v in values) vectors.Add(new VectorOfPoint(v));
        }

        public VectorOfVectorOfPoint(params VectorOfPoint[] values)
        {
            foreach (var v in values) vectors.Add(new VectorOfPoint(v.ToArray()));
        }

        public int Size => vectors.Count;

        public VectorOfPoint this[int index] => vectors[index];

        public Point[][] ToArrayOfArray() => vectors.Select(v => v.ToArray()).ToArray();

        public void Push(VectorOfPoint value) => vectors.Add(new VectorOfPoint(value.ToArray()));

        public void Push(Point[][] values)
        {
            foreach (var v in values) vectors.Add(new VectorOfPoint(v));
        }

        public void Clear() => vectors.Clear();

        internal Cv.Point[][] CvPoints => vectors.Select(v => v.CvPoints).ToArray();

        internal void Set(Cv.Point[][] values)
        {
            vectors.Clear();
            foreach (var v in values)
            {
                var vector = new VectorOfPoint();
                vector.Set(v);
                vectors.Add(vector);
            }
        }

        /// <summary>
        /// The inner vectors give up only their cached Mats and all of them stay in the list,
        /// unlike Emgu.CV, which frees the whole native vector of vectors.
        /// </summary>
        public void Dispose()
        {
            foreach (var v in vectors) v.Dispose();
        }
    }
}
