/*
 * Pairs a scan's pixel width and height with value equality, so two distinct instances of the same
 * size compare equal, and == and != accept null on either side.
 */
using System;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Base.Types
{
    /// <summary>
    /// Pixel width and height of a scan.
    /// </summary>
    [DataContract]
    public class ScanResolution : IEquatable<ScanResolution>
    {
        public static readonly ScanResolution Empty = new ScanResolution(0, 0);

        public ScanResolution(int width, int height)
        {
            Width = width;
            Height = height;
        }

        [DataMember] public int Width { get; private set; }
        [DataMember] public int Height { get; private set; }

        /// <summary>
        /// Both sides must be zero, so 0 x 512 is not empty.
        /// </summary>
        public bool IsEmpty => Width == 0 && Height == 0;

        public bool Equals(ScanResolution other) => other is not null && Width == other.Width && Height == other.Height;

        public override bool Equals(object obj) => Equals(obj as ScanResolution);

        public override int GetHashCode() => (Width, Height).GetHashCode();

        /// <summary>
        /// Two nulls are equal, while a null and an instance are not.
        /// </summary>
        public static bool operator ==(ScanResolution a, ScanResolution b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ScanResolution a, ScanResolution b) => !(a == b);

        public override string ToString() => Width + " x " + Height;
    }
}
