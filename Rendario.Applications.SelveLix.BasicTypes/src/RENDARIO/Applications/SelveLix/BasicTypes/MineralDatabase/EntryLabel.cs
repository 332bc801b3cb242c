using System;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    /// <summary>
    /// An instance of a label, which is used or displayed for any thing which is classified in the database. 
    /// 
    /// If this label is flagged as synthesised, then this factor means it belongs in a view but doesn't exist in the database.
    /// </summary>
    public class EntryLabel
    {
        /// <summary>
        /// Once instanciated, this object cannot change
        /// </summary>
        /// <param name="name">The human relevant name of the synthesied label.</param>
        /// <param name="synthesised">Does this relevant value exist inside the database?</param>
        public EntryLabel(string name, bool synthesised)
        {
            Synthesised = synthesised;
            Name = name;
        }

        /// <summary>
        /// Tells you whether this is a synthesised entry.
        /// </summary>
        public bool Synthesised { get; private set; }

        /// <summary>
        /// The human readable name of the synthesised label.
        /// </summary>
        public string Name { get; private set; }

        // Overrides built in operators and functions

        /// <summary>
        /// Two EntryLabels are equal if the name field is equivalent.
        /// </summary>
        /// <param name="label1">The left-hand side of the equality.</param>
        /// <param name="label2">The right-hand side of the equality.</param>
        /// <returns>Result of the binary operation</returns>
        public static bool operator ==(EntryLabel label1, EntryLabel label2)
        {
            // Casting to object avoids calling this operator again; two nulls are equal and a
            // single null is not.
            if ((object)label1 == null)
            {
                return (object)label2 == null;
            }

            // Calls Equals(object), which casts and forwards to the typed Equals below.
            return label1.Equals(label2);
        }

        /// <summary>
        /// Two EntryLabels are inequal if the name field is not equivalent.
        /// </summary>
        /// <param name="label1">The left-hand side of the inequality.</param>
        /// <param name="label2">The right-hand side of the inequality.</param>
        /// <returns>Result of the binary operation</returns>
        public static bool operator !=(EntryLabel label1, EntryLabel label2)
        {
            return !(label1 == label2);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object other)
        {
            EntryLabel otherAsLabel = other as EntryLabel;

            if (otherAsLabel == null)
            {
                return false;
            }

            return this.Equals(otherAsLabel);
        }

        /// <summary>
        /// Determines whether the specified <see cref="EntryLabel" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="EntryLabel" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="EntryLabel" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(EntryLabel other)
        {
            // Here == resolves to the overloaded operator, which returns false when the left side
            // is not null and the right is null, so this check does not recurse.
            if (other == null)
            {
                return false;
            }

            // Only the name matters and case is ignored, so labels that differ only in the
            // synthesised flag or in letter case are equal.
            return string.Equals(this.Name, other.Name, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns the hash code of the label
        /// </summary>
        /// <returns>The hash code of the given label</returns>
        public override int GetHashCode()
        {
            // A null name hashes to 0; equality with another null name still holds because
            // string.Equals treats two nulls as equal.
            if (this.Name == null)
            {
                return 0;
            }

            // This hash ignores case like equality does, so "Quartz" and "quartz" are equal
            // and hash the same, as hashed collections expect.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(this.Name);
        }

        /// <summary>
        /// Represents a human relevant decoration of the given label.
        /// </summary>
        public string DecoratedName => Synthesised ? Name + "*" : Name;
    }
}
