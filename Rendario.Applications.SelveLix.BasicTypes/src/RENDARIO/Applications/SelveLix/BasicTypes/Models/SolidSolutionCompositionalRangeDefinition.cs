namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using MineralDatabase;
    using Newtonsoft.Json;
    using Welteren.Utils.Common;

    /// <summary>
    /// Solid solution compositional ranges are defined based on Epma results that exist in
    /// a boxed region of feldspar triangles.
    /// </summary>
    [Table("SolidSolutionCompositionalRangeDefinition")]
    public class SolidSolutionCompositionalRangeDefinition : IEquatable<SolidSolutionCompositionalRangeDefinition>
    {
        [NotMapped]
        private List<Guid> _vertexDefinitionCache;

        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.Auto,
            Formatting = Newtonsoft.Json.Formatting.Indented,
        };

        /// <summary>
        /// Constructor for the entity framework
        /// </summary>
        [Obsolete]
        public SolidSolutionCompositionalRangeDefinition()
        {
            CompositionalRanges = new List<CompositionalRange>();
            ReducedSolidSolutionSeries = false;
        }

        public SolidSolutionCompositionalRangeDefinition(SolidSolution solidSolution)
            : this()
        {
            // The Id is a deterministic GUID from the solution's name and its Series flag, so two
            // definitions for the same solid solution collide.
            Id = solidSolution.Series
                ? GuidUtility.CreateSolidSolutionSeriesCompositionalRangeDefinitionGuid(solidSolution.Name)
                : GuidUtility.CreateSolidSolutionCompositionalRangeDefinitionGuid(solidSolution.Name);
            SolidSolution = solidSolution;
            CompositionalRanges = new List<CompositionalRange>();
            SolidSolutionId = solidSolution.Guid;
            ReducedSolidSolutionSeries = false;
        }

        public SolidSolutionCompositionalRangeDefinition(SolidSolution solidSolution,
            List<CompositionalRange> compositionalRanges)
            : this()
        {
            // This overload always uses the series GUID, even when Series is false.
            Id = GuidUtility.CreateSolidSolutionSeriesCompositionalRangeDefinitionGuid(solidSolution.Name);
            SolidSolution = solidSolution;
            CompositionalRanges = compositionalRanges;
            SolidSolutionId = solidSolution.Guid;
            ReducedSolidSolutionSeries = false;
        }

        /// <summary>
        /// Constructor for the entity framework
        /// </summary>
        [System.Obsolete]
        public SolidSolutionCompositionalRangeDefinition(Guid id, SolidSolution solidSolution,
            List<CompositionalRange> compositionalRanges)
        {
            Id = id;
            SolidSolution = solidSolution;
            SolidSolutionId = solidSolution.Guid;
            CompositionalRanges = compositionalRanges;
            RecipeId = null;
            VertexStore = null;
            ReducedSolidSolutionSeries = false;
        }

        /// <summary>
        /// Unique identifier of the SSCW
        /// </summary>
        [Key]
        public virtual Guid Id { get; protected set; }

        public virtual Guid SolidSolutionId { get; protected set; }

        /// <summary>
        /// The SS that this definition relates to.
        /// </summary>
        [ForeignKey(nameof(SolidSolutionId))]
        public virtual SolidSolution SolidSolution { get; protected set; }

        /// <summary>
        /// The id of any recipes that this box should be restricted to.
        /// </summary>
        public virtual Guid? RecipeId { get; protected set; }

        /// <summary>
        /// Json representation of the mineral vertices.
        /// </summary>
        public virtual string VertexStore { get; set; }

        /// <summary>
        /// Represnetation of the solid solution series.
        /// </summary>
        public override string ToString()
        {
            if (SolidSolution == null)
                return "Invalid SolidSolutionCompositionalRange (might have been deleted)";

            if (RecipeId.HasValue)
            {
                return string.Format("SSCR: {0} - [{1}] verticies, {2} recipe", SolidSolution.Name,
                    MineralVertices.Count, RecipeId.Value);
            }

            return string.Format("SSCR: {0} - [{1}] verticies (no recipe)", SolidSolution.Name,
                MineralVertices.Count);
        }

        /// <summary>
        /// Definition of the feldspar triangles as ID's.
        /// </summary>
        public IReadOnlyCollection<Guid> MineralVertices
        {
            get
            {
                // The cache is filled only once. Changing VertexStore afterwards is not reflected
                // until a new instance is made. A null store returns a fresh empty list each time.
                if (_vertexDefinitionCache == null)
                {
                    _vertexDefinitionCache = VertexStore != null
                        ? JsonConvert.DeserializeObject<List<Guid>>(VertexStore,
                            SerializerSettings)
                        : null;
                }

                if (_vertexDefinitionCache != null)
                    return _vertexDefinitionCache;
                return new List<Guid>();
            }
        }

        /// <summary>
        /// Helper to set the property for testing sake rather than having to save to the store and
        /// with repeated usage this would be insanely slow.
        /// </summary>
        [System.Obsolete]
        [NotMapped]
        public List<Guid> MineralVerticesForTesting
        {
            // Setting this skips VertexStore completely, and the getter returns the raw cache,
            // which may be null.
            get => _vertexDefinitionCache;
            set => _vertexDefinitionCache = value;
        }

        /// <summary>
        /// Get the minerallId's for _definitions.
        /// </summary>
        /// <param name="mineralDatabase"></param>
        /// <returns></returns>
        public IList<MineralId> Vertices(IMineralDatabase mineralDatabase)
        {
            var result = new List<MineralId>();
            // Vertex GUIDs that the database does not resolve are silently dropped, so the result
            // can be shorter than MineralVertices.
            foreach (var k in MineralVertices)
            {
                if (!mineralDatabase.TryGetMineralId(k, out MineralId mineralId))
                    continue;

                result.Add(mineralId);
            }

            return result;
        }

        /// <summary>
        /// Not persisted, so a reloaded definition always comes back with false.
        /// </summary>
        [NotMapped]
        public bool ReducedSolidSolutionSeries { get; private set; }

        public void SetToReducedSolidSolutionSeries()
        {
            ReducedSolidSolutionSeries = true;
        }

        /// <summary>
        /// Compositional ranges of this object.
        /// </summary>
        public virtual List<CompositionalRange> CompositionalRanges { get; protected set; }

        [NotMapped]
        public CompositionalRange EntireRange
        {
            get
            {
                // Throws unless exactly one range has EntireRangeFlag set.
                return CompositionalRanges.Single(r => r.EntireRangeFlag);
            }
        }

        public bool HasTemplateDefinition
        {
            get { return MineralVertices != null && MineralVertices.Any(); }
        }

        #region Test Shim

        /// <summary>
        /// Compares two CompositionalRanges - uses the object .Equals method unless one is null in which case
        /// we check for null equality. In the event both are null - we return true.
        /// </summary>
        /// <param name="obj1">A CompositionalRange object</param>
        /// <param name="obj2">A CompositionalRange objext</param>
        /// <returns>true if the two objects are equal</returns>
        public static bool operator ==(SolidSolutionCompositionalRangeDefinition obj1,
            SolidSolutionCompositionalRangeDefinition obj2)
        {
            // Both null counts as equal and only the left side null as unequal. Otherwise this
            // defers to Equals, which compares Ids.
            if (Object.ReferenceEquals(obj1, null) && Object.ReferenceEquals(obj2, null))
            {
                return true;
            }

            if (Object.ReferenceEquals(obj1, null))
            {
                return false;
            }

            return obj1.Equals(obj2);
        }

        /// <summary>
        /// Compares two CompositionalRanges - uses the object .Equals method unless one is null in which case
        /// we check for null equality.
        /// </summary>
        /// <param name="obj1">A CompositionalRange object</param>
        /// <param name="obj2">A CompositionalRange objext</param>
        /// <returns>true if the two objects are not equal</returns>
        public static bool operator !=(SolidSolutionCompositionalRangeDefinition obj1,
            SolidSolutionCompositionalRangeDefinition obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Checks if this SolidSolutionCompositionalRange is (is not) equal to another SolidSolutionCompositionalRange
        /// based on unique Ids
        /// </summary>
        /// <param name="other">The other SolidSolutionCompositionalRange</param>
        /// <returns>true if they equal</returns>
        public bool Equals(SolidSolutionCompositionalRangeDefinition other)
        {
            // This goes through the overloaded ==, which is safe here because null is handled
            // before any member access.
            if (other == null)
            {
                return false;
            }

            return Id.Equals(other.Id);
        }


        #region Equals and GetHashCode implementation

        /// <summary>
        /// Checks if this SolidSolutionCompositionalRange is (is not) equal to another SolidSolutionCompositionalRange
        /// </summary>
        /// <param name="obj">The other SolidSolutionCompositionalRange</param>
        /// <returns>true if they equal</returns>
        public override bool Equals(object obj)
        {
            // obj nulls
            if (Object.ReferenceEquals(obj, null))
            {
                return false;
            }

            // same objects
            if (System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // different types
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return Equals(obj as SolidSolutionCompositionalRangeDefinition);
        }

        /// <summary>
        /// Hashes Id, consistent with Equals. Id must not change while the object sits in a hash
        /// set.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        private class MineralIdAdapter : MineralId.IIdSource
        {
            internal MineralIdAdapter(Guid g)
            {
                Guid = g;
            }

            public Guid Guid { get; }
        }

        #endregion

        #endregion
    }
}
