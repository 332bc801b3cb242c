/*
 * Small value types for the analysis interface: a pixel size compared by value, pixel formats and
 * quant map types.
 */
namespace ChemiSemSal.EdsAnalysis.Interface
{
    /// <summary>
    /// Image or map size in pixels; equal when width and height are.
    /// </summary>
    public sealed class Resolution : System.IEquatable<Resolution>
    {
        public Resolution(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }

        public bool Equals(Resolution other) => other is object && Width == other.Width && Height == other.Height;

        public override bool Equals(object obj) => Equals(obj as Resolution);

        /// <summary>
        /// Equal sizes always hash alike. For example, 100x50 gives 39700 ^ 50 = 39718.
        /// </summary>
        public override int GetHashCode() => (Width * 397) ^ Height;

        /// <summary>
        /// Two nulls are equal, and a null compared with an instance is not.
        /// </summary>
        public static bool operator ==(Resolution left, Resolution right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(Resolution left, Resolution right) => !(left == right);
    }

    public enum PixelFormat
    {
        Gray8,
        Gray16,
        Bgr24,
    }

    public enum QuantMapsType
    {
        AtomicPercentage,
        WeightPercentage,
        /// <summary>
        /// WeightPercent is the same underlying value as WeightPercentage, so the two compare
        /// equal.
        /// </summary>
        WeightPercent = WeightPercentage,
    }
}
