using System;

namespace Rendario.Applications.Common.Types
{
    /// <summary>
    /// A closed range of values.
    /// </summary>
    public class RangeData<T> where T : IComparable<T>
    {
        public RangeData(T minimum, T maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public T Minimum { get; }

        public T Maximum { get; }

        public bool Contains(T value) => value.CompareTo(Minimum) >= 0 && value.CompareTo(Maximum) <= 0;

        public override string ToString() => $"[{Minimum}, {Maximum}]";
    }

    public interface IVector
    {
        double X { get; }
        double Y { get; }
    }

    /// <summary>
    /// A two-dimensional vector.
    /// </summary>
    public class Vector : IVector
    {
        public Vector(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public override string ToString() => $"({X}, {Y})";
    }
}

namespace Rendario.SharedObjects
{
    /// <summary>
    /// Compares floating point values with a relative tolerance, so that values read back from
    /// hardware compare equal to what was set.
    /// </summary>
    /// <summary>
    /// Compares floating point values with the relative tolerance of <see cref="RangeComparer"/>.
    /// </summary>
    public static class Compare
    {
        public static int Double(double a, double b) => RangeComparer.Compare(a, b);
    }

    public static class RangeComparer
    {
        public const double RelativeTolerance = 1e-9;

        public static int Compare(double a, double b) => Compare(a, b, RelativeTolerance * Math.Max(Math.Abs(a), Math.Abs(b)));

        public static int Compare(double a, double b, double tolerance)
        {
            if (Math.Abs(a - b) <= tolerance) return 0;
            return a < b ? -1 : 1;
        }
    }

    /// <summary>
    /// A stage position: X, Y, Z in metres, A and B tilts in radians.
    /// </summary>
    public struct StagePosition
    {
        public StagePosition(double x, double y, double z) : this(x, y, z, 0, 0)
        {
        }

        public StagePosition(double x, double y, double z, double a, double b)
        {
            X = x;
            Y = y;
            Z = z;
            A = a;
            B = b;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double A { get; set; }
        public double B { get; set; }

        public override string ToString() => $"X={X} Y={Y} Z={Z} A={A} B={B}";
    }
}

namespace Rendario.Common.Types
{
    public enum Unit
    {
        Meter,
        Radian,
        Pixel
    }
}

namespace Rendario.Applications.Common.Types
{
    public enum ImageFileFormat
    {
        Dm4,
        Eer,
        Hdf5,
        MRC,
        TIFF,
        TIFF_LZW,
        TIFF_EER,
        Tiff3D,
        TiffIndividual,
        TiffStacked,
        DM4 = Dm4,
        EER = Eer
    }
}

namespace Rendario.Uec.NotificationContextTEMAPPCOMMON
{
    public enum DevInstances
    {
        Microscope,
        RENDARIO_Co_Tem
    }

    public enum DevErrorCodes
    {
        Unexpected,
        Acquisition_exposure_failure,
        Add_scan_channel_failure,
        Remote_Call_failure
    }
}

namespace Rendario.Applications.Common.Types
{
    public static class ImageFileFormatExtensions
    {
        /// <summary>
        /// The file name extension, with its dot, that files of the format are written with.
        /// </summary>
        public static string ToFileExtension(this ImageFileFormat fileFormat)
        {
            switch (fileFormat)
            {
                case ImageFileFormat.Dm4: return ".dm4";
                case ImageFileFormat.Eer:
                case ImageFileFormat.TIFF_EER: return ".eer";
                case ImageFileFormat.Hdf5: return ".h5";
                case ImageFileFormat.MRC: return ".mrc";
                default: return ".tiff";
            }
        }
    }
}
