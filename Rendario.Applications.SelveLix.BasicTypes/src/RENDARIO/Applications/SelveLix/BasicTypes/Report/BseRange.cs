namespace Rendario.Applications.SelveLix.BasicTypes.Report
{
    /// <summary>
    /// Represents a range of BSE (backscatter electron) brightness values, inclusive of the low bound
    /// and exclusive of the high bound.
    /// </summary>
    public class BseRange
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BseRange"/> class.
        /// </summary>
        /// <param name="lowBound">The inclusive low bound.</param>
        /// <param name="highBound">The exclusive high bound.</param>
        public BseRange(int lowBound, int highBound)
        {
            // Bounds are not checked or reordered; with a low bound at or above the high bound, no
            // value is ever within the range.
            LowBound = lowBound;
            HighBound = highBound;
        }

        /// <summary>
        /// The inclusive low bound of the range.
        /// </summary>
        public int LowBound { get; private set; }

        /// <summary>
        /// The exclusive high bound of the range.
        /// </summary>
        public int HighBound { get; private set; }

        /// <summary>
        /// Checks whether the given value lies within this range.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <returns><c>true</c> if the value is within the range; otherwise, <c>false</c>.</returns>
        public bool ValueIsWithinRange(int value)
        {
            // Half-open: for a range of 10 to 20, the value 10 is inside and the value 20 is not,
            // so adjacent ranges such as 10-20 and 20-30 never share a value.
            return LowBound <= value && value < HighBound;
        }

        /// <summary>
        /// Two ranges are equal if both bounds are equal.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns><c>true</c> if the bounds match; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            // An exact type match is required, so a derived range never equals a base range even
            // with the same bounds.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            BseRange other = (BseRange)obj;
            return LowBound == other.LowBound && HighBound == other.HighBound;
        }

        /// <summary>
        /// Two ranges are equal if both bounds are equal.
        /// </summary>
        /// <param name="lhs">The left-hand side of the equality.</param>
        /// <param name="rhs">The right-hand side of the equality.</param>
        /// <returns>Result of the binary operation</returns>
        public static bool operator ==(BseRange lhs, BseRange rhs)
        {
            // Casts to object force reference comparison here; using == on BseRange would call
            // this operator again and recurse without end.
            if ((object)lhs == (object)rhs)
            {
                return true;
            }

            if ((object)lhs == null || (object)rhs == null)
            {
                return false;
            }

            return lhs.Equals(rhs);
        }

        /// <summary>
        /// Two ranges are inequal if either bound differs.
        /// </summary>
        /// <param name="lhs">The left-hand side of the inequality.</param>
        /// <param name="rhs">The right-hand side of the inequality.</param>
        /// <returns>Result of the binary operation</returns>
        public static bool operator !=(BseRange lhs, BseRange rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Returns the hash code of the range, based on its bounds.
        /// </summary>
        /// <returns>The hash code of the range</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Unchecked lets the multiply wrap instead of throwing on large bounds; ranges
                // equal by bounds always give the same hash.
                return (LowBound * 397) ^ HighBound;
            }
        }
    }
}
