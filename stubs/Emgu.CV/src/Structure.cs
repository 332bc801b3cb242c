// Stand-in for Emgu.CV's colour and value structures (Emgu.CV.Structure), as the image-processing parts use them.
using System.Drawing;

namespace Emgu.CV.Structure
{
    public interface IColor
    {
        int Dimension { get; }
        MCvScalar MCvScalar { get; set; }
    }

    public struct MCvScalar
    {
        public double V0;
        public double V1;
        public double V2;
        public double V3;

        public MCvScalar(double v0, double v1 = 0, double v2 = 0, double v3 = 0)
        {
            V0 = v0; V1 = v1; V2 = v2; V3 = v3;
        }

        internal OpenCvSharp.Scalar ToScalar() => new OpenCvSharp.Scalar(V0, V1, V2, V3);

        internal double[] ToArray() => new[] { V0, V1, V2, V3 };
    }

    public struct Gray : IColor
    {
        public double Intensity;

        public Gray(double intensity) { Intensity = intensity; }

        public int Dimension => 1;

        public MCvScalar MCvScalar
        {
            get => new MCvScalar(Intensity);
            set => Intensity = value.V0;
        }

        public override string ToString() => "[" + Intensity + "]";
    }

    public struct Bgr : IColor
    {
        public double Blue;
        public double Green;
        public double Red;

        public Bgr(double blue, double green, double red) { Blue = blue; Green = green; Red = red; }

        public Bgr(Color colour) : this(colour.B, colour.G, colour.R) { }

        public int Dimension => 3;

        public MCvScalar MCvScalar
        {
            get => new MCvScalar(Blue, Green, Red);
            set { Blue = value.V0; Green = value.V1; Red = value.V2; }
        }
    }

    public struct MCvTermCriteria
    {
        public int Type;
        public int MaxIter;
        public double Epsilon;

        public MCvTermCriteria(int maxIteration, double eps)
        {
            Type = (int)(CvEnum.TermCritType.Iter | CvEnum.TermCritType.Eps);
            MaxIter = maxIteration;
            Epsilon = eps;
        }

        public MCvTermCriteria(int maxIteration) : this(maxIteration, 0)
        {
            Type = (int)CvEnum.TermCritType.Iter;
        }

        public MCvTermCriteria(double eps) : this(0, eps)
        {
            Type = (int)CvEnum.TermCritType.Eps;
        }

        internal OpenCvSharp.TermCriteria ToCriteria() =>
            new OpenCvSharp.TermCriteria((OpenCvSharp.CriteriaTypes)Type, MaxIter, Epsilon);
    }

    public struct RotatedRect
    {
        public PointF Center;
        public SizeF Size;
        public float Angle;

        public RotatedRect(PointF center, SizeF size, float angle) { Center = center; Size = size; Angle = angle; }

        public PointF[] GetVertices()
        {
            var r = new OpenCvSharp.RotatedRect(new OpenCvSharp.Point2f(Center.X, Center.Y), new OpenCvSharp.Size2f(Size.Width, Size.Height), Angle);
            var p = r.Points();
            var result = new PointF[p.Length];
            for (int i = 0; i < p.Length; i++) result[i] = new PointF(p[i].X, p[i].Y);
            return result;
        }

        public Rectangle MinAreaRect()
        {
            var r = new OpenCvSharp.RotatedRect(new OpenCvSharp.Point2f(Center.X, Center.Y), new OpenCvSharp.Size2f(Size.Width, Size.Height), Angle).BoundingRect();
            return new Rectangle(r.X, r.Y, r.Width, r.Height);
        }
    }

    public struct CircleF
    {
        public PointF Center;
        public float Radius;

        public CircleF(PointF center, float radius) { Center = center; Radius = radius; }

        public double Area => System.Math.PI * Radius * Radius;
    }
}
