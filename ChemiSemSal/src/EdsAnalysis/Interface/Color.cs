namespace ChemiSemSal.EdsAnalysis.Interface
{
    /// <summary>
    /// Map colour as red, green and blue bytes; equal when the three are.
    /// </summary>
    public sealed class Color : System.IEquatable<Color>
    {
        public Color(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public bool Equals(Color other) => other is object && R == other.R && G == other.G && B == other.B;

        public override bool Equals(object obj) => Equals(obj as Color);

        public override int GetHashCode() => (R << 16) | (G << 8) | B;
    }
}
