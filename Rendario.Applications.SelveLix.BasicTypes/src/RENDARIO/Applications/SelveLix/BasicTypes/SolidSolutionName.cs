using System;

using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Utils.Common;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    /// <summary>
    /// An identifier for a named solid solution like GoldAg8 or an anonymous solid
    /// solution such as IronGarnetish
    ///
    /// There's only one gotcha - unclassified, to avoid having unclassified points inhibit merging solid solutions
    /// and to ensure that all unclassified solid solutions have the same color when (re)plated
    /// these have no id, anonymous solid solutions have an id but no name
    /// Named solid solutions have both a name and an id
    /// </summary>
    public class SolidSolutionName : IEquatable<SolidSolutionName>, IComparable<SolidSolutionName>
    {
        public string AsString { get; }
        public Guid Id { get; }

        /// <summary>
        /// The Id is derived from the name, so two instances built from the same name get equal Ids
        /// and compare equal.
        /// </summary>
        private SolidSolutionName(string name) : this(name, GuidUtility.CreateSolidSolutionGuid(name))
        {
            
        }
        
        /// <summary>
        /// Adopts the solid solution's own Name and Guid.
        /// </summary>
        public SolidSolutionName(SolidSolution solidSolution) : this(solidSolution.Name, solidSolution.Guid) { }
        public SolidSolutionName(ISource source)  {
            Id = source.Id;
            AsString = source.NameAsString;
        }

        private SolidSolutionName(string nameAsString, Guid id)
        {
            AsString = nameAsString;
            Id = id;
        }
        
        public override string ToString()
        {
            return $"SolidSolutionName {AsString}";
        }

        public static SolidSolutionName CreateAnonymous()
        {
            // Every call creates a new random Id, so two anonymous instances never compare equal
            // even though they share the same text.
            return new SolidSolutionName("SolidSolution:", Guid.NewGuid());
        }

        /// <summary>
        /// A fixed Id, but equality for "Unclassified" ignores the Id anyway, so any source that
        /// carries this name also matches.
        /// </summary>
        private static readonly SolidSolutionName _unclassified =
            new SolidSolutionName("Unclassified", Guid.Parse("585ea343-d940-5717-8708-9b859f562b09"));

        public static SolidSolutionName Unclassified => _unclassified;

        /// <summary>
        /// A new instance is returned on each read, but since the Id comes from the name, all of
        /// them compare equal.
        /// </summary>
        public static SolidSolutionName Unmeasured => new SolidSolutionName("Unmeasured");
        public static SolidSolutionName Background => new SolidSolutionName("Background");
        public static SolidSolutionName Porosity { get; } = new SolidSolutionName("Porosity");

        /// <summary>
        /// Compares the name first and the Id second, except for "Unclassified", which matches on
        /// name alone. Equals, GetHashCode and CompareTo must follow the same rule.
        /// </summary>
        public static bool operator ==(SolidSolutionName obj1, SolidSolutionName obj2)
        {
            if (ReferenceEquals(obj1, obj2))
                return true;

            if (obj1 is null || obj2 is null)
                return false;

            if (obj1.AsString != obj2.AsString)
                return false;

            // This is a magic case, this forces two different unclassified objects to be equal when nearly all other comparisons must be by guid.
            // Because when we reclassify, we don't want to be converting renamed pixels to random unclassified pixels and 
            // doing so ensures that they're painted with a consistent color, and to prevent downstream crashes when they're removed con resampling
            // or the user cancels the edit
            if (obj1.AsString == Unclassified.AsString) 
                return true;

            return obj1.Id == obj2.Id;
        }

        public static bool operator !=(SolidSolutionName obj1, SolidSolutionName obj2)
        {
            return !(obj1 == obj2);
        }

        public bool Equals(SolidSolutionName other)
        {
            if (other is null)
                return false;

            if (!AsString.Equals(other.AsString))
                return false;

            // This is a magic case, this forces two different unclassified objects to be equal when nearly all other comparisons must be by guid.
            // Because when we reclassify, we don't want to be converting renamed pixels to random unclassified pixels and 
            // doing so ensures that they're painted with a consistent color, and to prevent downstream crashes when they're removed con resampling
            // or the user cancels the edit
            if (AsString == Unclassified.AsString)
                return true;

            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            if (obj.GetType() != GetType())
                return false;

            return Equals(obj as SolidSolutionName);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Unclassified hashes on its name only, so it stays consistent with equality that
                // ignores the Id.
                var hash = AsString.GetHashCode();
                if (AsString == Unclassified.AsString)
                    return hash;

                var idHash = Id.GetHashCode();
                return hash ^ idHash;
            }
        }

        /// <summary>
        /// Orders by ordinal-culture name and then by Id. A null other throws.
        /// </summary>
        public int CompareTo(SolidSolutionName other)
        {
            var nameCompare = AsString.CompareTo(other.AsString);
            if (nameCompare != 0)
                return nameCompare;

            // This is a magic case, this forces two different unclassified objects to be equal when nearly all other comparisons must be by guid.
            // Because when we reclassify, we don't want to be converting renamed pixels to random unclassified pixels and 
            // doing so ensures that they're painted with a consistent color, and to prevent downstream crashes when they're removed con resampling
            // or the user cancels the edit
            if (AsString == Unclassified.AsString)
                return nameCompare;

            return Id.CompareTo(other.Id);
        }

        /// <summary>
        /// Supports converting from known objects with name and guid to have standardized uncopyable object
        /// which shares a type for saving in filtering rules and mineral classification settings
        /// Not to be used for identifying a solid solution
        /// </summary>
        public interface ISource
        {
            string NameAsString { get; }
            Guid Id { get; }
        }
    }

}
