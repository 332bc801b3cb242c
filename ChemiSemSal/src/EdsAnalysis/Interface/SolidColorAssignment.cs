/*
 * An immutable pairing of an integer subject with a color, with equality and hashing based on
 * both. SetColor returns a new instance that keeps the subject.
 */
using System;

namespace ChemiSemSal.EdsAnalysis.Interface
{
    public class SolidColorAssignment : IEquatable<SolidColorAssignment>
    {
        public SolidColorAssignment(int subject, Color color)
        {
            Subject = subject;
            Color = color;
        }

        public int Subject { get; }

        public Color Color { get; }

        public SolidColorAssignment SetColor(Color color)
        {
            return new SolidColorAssignment(Subject, color);
        }

        public bool Equals(SolidColorAssignment other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The static object.Equals call handles a null Color on either side and otherwise uses
            // Color's own Equals.
            return Subject == other.Subject && Equals(Color, other.Color);
        }

        public override bool Equals(object obj)
        {
            return obj is SolidColorAssignment other && Equals(other);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null Color contributes 0, so subject 3 with no color hashes to 1191. The
                // unchecked block lets a large subject wrap around instead of throwing.
                return (Subject * 397) ^ (Color != null ? Color.GetHashCode() : 0);
            }
        }

        public static bool operator ==(SolidColorAssignment left, SolidColorAssignment right)
        {
            // The static Equals treats two nulls as equal and one null as unequal, and otherwise
            // calls the overridden Equals.
            return Equals(left, right);
        }

        public static bool operator !=(SolidColorAssignment left, SolidColorAssignment right)
        {
            return !Equals(left, right);
        }
    }
}
