/*
 * Identifies a solid solution together with one of its compositional ranges, and provides three
 * shared sentinel ids for unclassified, unmeasured and porosity. Equality compares the solid
 * solution names and the range names, treating two null ranges as equal, so instances built
 * separately can match. The operators, the object override and the typed Equals all lead to that
 * comparison. Sorting and hashing use the friendly string, which is the solid solution name for a
 * full range and the range name otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public sealed class SolidSolutionCompositionalRangeId : IEquatable<SolidSolutionCompositionalRangeId>, IComparable<SolidSolutionCompositionalRangeId>
    {
        public static SolidSolutionCompositionalRangeId Unclassified => UnclassifiedInstance;
        public static SolidSolutionCompositionalRangeId Unmeasured => UnmeasuredInstance;
        public static SolidSolutionCompositionalRangeId Porosity => PorosityInstance;

        private static readonly SolidSolutionCompositionalRangeId UnclassifiedInstance = new SolidSolutionCompositionalRangeId(SolidSolutionName.Unclassified, CompositionalRange.CreateFullRange(SolidSolutionName.Unclassified.AsString, Color.Orange));
        private static readonly SolidSolutionCompositionalRangeId UnmeasuredInstance = new SolidSolutionCompositionalRangeId(SolidSolutionName.Unmeasured, CompositionalRange.CreateFullRange(SolidSolutionName.Unmeasured.AsString, Color.Orange));
        private static readonly SolidSolutionCompositionalRangeId PorosityInstance = new SolidSolutionCompositionalRangeId(SolidSolutionName.Porosity, CompositionalRange.Create(BusinessConstants.Porosity_CompositionalRangeId, Color.Blue));

        public SolidSolutionName SolidSolutionName;
        public CompositionalRange CompositionalRange;

        public SolidSolutionCompositionalRangeId(SolidSolutionName solidSolutionName, CompositionalRange compositionalRange)
        {
            SolidSolutionName = solidSolutionName;
            CompositionalRange = compositionalRange;
        }

        public string AsUniqueString()
        {
            // Joins both names with a hyphen; unlike the friendly string, it keeps the range name
            // even for a full range.
            return $"{SolidSolutionName.AsString}-{CompositionalRange.Name}";
        }

        public string AsFriendlyString()
        {
            return CompositionalRange.EntireRangeFlag ? SolidSolutionName.AsString : CompositionalRange.Name;
        }
        public override string ToString() => "SSCRD: " + AsFriendlyString();
        public static bool operator ==(SolidSolutionCompositionalRangeId obj1, SolidSolutionCompositionalRangeId obj2)
        {
            // The reference check handles both-null and same-instance; after that, a single null
            // gives false before Equals is reached.
            if ((object)obj2 == (object)obj1) return true;
            if ((object)obj1 == null) return false;
            if ((object)obj2 == null) return false;
            return obj1.Equals(obj2);
        }
        public static bool operator !=(SolidSolutionCompositionalRangeId obj1, SolidSolutionCompositionalRangeId obj2)
        {
            return !(obj1 == obj2);
        }

        public bool Equals(SolidSolutionCompositionalRangeId other)
        {
            // Ranges are compared by Name only; no other member of the two ranges affects
            // equality.
            return SolidSolutionName.Equals(other.SolidSolutionName) && 
                ((CompositionalRange == null && other.CompositionalRange == null) || 
                CompositionalRange!=null && other.CompositionalRange!=null && CompositionalRange.Name.Equals(other.CompositionalRange.Name));
        }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type before the typed comparison.
            return obj.GetType() == GetType() && Equals((SolidSolutionCompositionalRangeId)obj);
        }
        /// <summary>
        /// Hash uses the friendly name, or the solid solution name when there is no range. Equal ids share a name pair, but for full-range ids the
        /// friendly name is just the solid solution name, so different ranges may share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return CompositionalRange == null ? SolidSolutionName.GetHashCode() : AsFriendlyString()?.GetHashCode() ?? base.GetHashCode();
        }

        public static SolidSolutionCompositionalRangeId CreateAnonymous()
        {
            return CreateAnonymousForColour(Color.Orange);
        }

        public static SolidSolutionCompositionalRangeId CreateAnonymousForColour(Color defaultColour)
        {
            // A fresh GUID as the range name is enough to make each result unequal to the ids from
            // every other call.
            var cr = CompositionalRange.CreateFullRange(Guid.NewGuid().ToString(), defaultColour);
            var ss = new SolidSolution() {Name = Guid.NewGuid().ToString(), Category = new Category()};
            var definition = new SolidSolutionCompositionalRangeDefinition(Guid.NewGuid(), ss, new List<CompositionalRange> {cr});
            // Attaches the new definition to the range before the id is built from it.
            cr.SetSolidCompositionalRangeForTests(definition);
            return new SolidSolutionCompositionalRangeId(ss.NameTypeSafe, cr);
        }

        public int CompareTo(SolidSolutionCompositionalRangeId other)
        {
            // string.CompareTo uses the current culture, so the order can change with culture
            // settings.
            return AsFriendlyString().CompareTo(other.AsFriendlyString());
        }
    }
}
