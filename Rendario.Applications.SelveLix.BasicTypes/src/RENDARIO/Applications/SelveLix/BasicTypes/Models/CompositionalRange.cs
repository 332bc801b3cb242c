/*
 * Models one named compositional range of a solid solution, mapped to the
 * SolidSolutionCompositionalRange table. It links to its range definition, keeps its colour as a
 * hex string in ColourStore and keeps its outline as JSON in RangeStore. Points translates between
 * that JSON and PointSingle values and keeps a decoded copy after the first read, so changes
 * should go through Points for the two to stay in step. Ranges come from the constructor with a
 * definition, from Create or CreateFullRange for an "All" range covering the whole solution, or
 * from factories that fill fields directly.
 */
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Welteren.BasicTypes.Extensions;
using Welteren.Utils.Common;
using Welteren.Utils.Common.ColorHelpers;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Geometry;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using System.Linq;
using SystemColour = System.Drawing.Color;
using Color = Welteren.Utils.Common.ColorHelpers.Color;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	[Table("SolidSolutionCompositionalRange")]
	public class CompositionalRange : ICompositionalRange
	{
		/// <summary>
		/// Inclusive upper bound for both coordinates accepted by the obsolete points factory; zero
		/// is the lower bound.
		/// </summary>
		private const int ExpectedMaximumValue = 100;

		private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings()
		{
			TypeNameHandling = TypeNameHandling.Auto,
			Formatting = Formatting.Indented
		};

		/// <summary>
		/// Decoded copy of RangeStore, where null means not yet decoded; assigning RangeStore
		/// directly leaves this copy as it is, so Points keeps returning the older values.
		/// </summary>
		[NotMapped]
		private List<PointSingle> _pointsCache;

        /// <summary>
        /// Goes through EncompassingSolidSolution, so it throws when no definition is attached, as
        /// with ranges made by Create.
        /// </summary>
        [NotMapped]
        public SolidSolutionCompositionalRangeId GetTypeSafeId 
        {
            get 
            {
                return new SolidSolutionCompositionalRangeId(this.EncompassingSolidSolution, this);
            }
        }

        /// <summary>
        /// The null-conditional chain lets a range without a definition still print, with an empty
        /// solid solution name.
        /// </summary>
        public override string ToString() {
            return "SSCR: " + this.SolidSolutionCompositionalRangeDefinition?.SolidSolution?.Name + " - " + this.Name;
        }

        [Key]
        public virtual Guid Id { get; protected set; }

        public virtual Guid SolidSolutionCompositionalRangeDefinitionId { get; protected set; }

		[ForeignKey(nameof(SolidSolutionCompositionalRangeDefinitionId))]
		public virtual SolidSolutionCompositionalRangeDefinition SolidSolutionCompositionalRangeDefinition { get; protected set; }

        /// <summary>
        /// Follows the definition to its solid solution with no null checks, unlike ToString.
        /// </summary>
        [NotMapped]
        public SolidSolutionName EncompassingSolidSolution {
            get {
                return this.SolidSolutionCompositionalRangeDefinition.SolidSolution.NameTypeSafe;
            }
        }

        [Obsolete]
        public void SetSolidCompositionalRangeForTests(SolidSolutionCompositionalRangeDefinition s)
        {
            this.SolidSolutionCompositionalRangeDefinition = s;
            this.SolidSolutionCompositionalRangeDefinitionId = s.Id;
        }

		public virtual string Name { get; protected set; }

		public virtual bool EntireRangeFlag { get; protected set; }

		public virtual bool Impossible { get; protected set; }

		/// <summary>
		/// Not persisted, so a range loaded from the database starts disabled; of the factories
		/// here, only Create sets it to true.
		/// </summary>
		[NotMapped]
		public virtual bool Enabled { get; set; }

        /// <summary>
        /// Enabled true with Impossible true gives false; both conditions must hold.
        /// </summary>
        public bool IsValid => Enabled && !Impossible;

		[Column("Colour")]
		public virtual string ColourStore { get; protected set; }

		[NotMapped]
		public Color Colour
		{
			get => ColourStore.GetCommonColor();
			set => ColourStore = value.ToHexString();
		}

		public virtual string RangeStore { get; set; }

		[NotMapped]
        public List<PointSingle> Points
        {
            get
            {
                if (_pointsCache == null)
                {
                    // JSON holding the literal null also deserializes to null and becomes an empty
                    // list, which is cached like any other result.
                    var ps = RangeStore != null ? JsonConvert.DeserializeObject<List<Point>>(RangeStore, SerializerSettings) : null;
                    _pointsCache = ps != null ? ps.Select(p => new PointSingle(p.X, p.Y)).ToList() : new List<PointSingle>();                    
                }

                return _pointsCache ?? (new List<PointSingle>());
            }
            set
            {
                if (value != null)
                {
                    // Coordinates are truncated for storage, e.g. (12.7, 3.2) is written as (12,
                    // 3), while the cache keeps the unrounded copy until the range is reloaded.
                    var points = value.Select(p => new Point((int)p.X, (int)p.Y)).ToList();
                    RangeStore = JsonConvert.SerializeObject(points);
                    _pointsCache = value.ToList();
                }
                else
                {
                    // Clearing both means the next read yields an empty list.
                    RangeStore = null;
                    _pointsCache = null;
                }
            }
        }

		/// <summary>
		/// Leaves Enabled false and RangeStore null, so Points decodes to an empty list on first
		/// read.
		/// </summary>
		public static CompositionalRange CreateRangeForTests(Guid id, string name, SystemColour colour, bool entireRangeFlag, SolidSolutionCompositionalRangeDefinition solidSolutionCompositionalRangeDefinition)
		{
			return new CompositionalRange()
			{
				Id = id,
				Name = name,
				ColourStore = colour.ToHexString(),
				EntireRangeFlag = entireRangeFlag,
				SolidSolutionCompositionalRangeDefinition = solidSolutionCompositionalRangeDefinition,
				_pointsCache = null
			};
		}

        [Obsolete]
		public static CompositionalRange CreateRangeForTests(Guid id, string name, SystemColour colour, List<PointSingle> points, SolidSolutionCompositionalRangeDefinition solidSolutionCompositionalRangeDefinition)
        {
            if (points == null)
                throw new ArgumentNullException("points");
            // Both coordinates must lie in 0 to 100 inclusive: (100, 0) passes, while (100.5, 0)
            // or (-1, 5) throws.
            if (points.Any(p => p.X > ExpectedMaximumValue || p.Y > ExpectedMaximumValue))
                throw new ArgumentOutOfRangeException($"The points must be bounded within the range 0 -> { ExpectedMaximumValue } ");
            if (points.Any(p => p.X < 0 || p.Y < 0))
                throw new ArgumentOutOfRangeException($"The points must be bounded within the range 0 -> { ExpectedMaximumValue } ");
			var ret = CreateRangeForTests(id, name, colour, false, solidSolutionCompositionalRangeDefinition);
			// The points go straight into the cache, so RangeStore stays null and Points returns
			// this list without decoding.
			ret._pointsCache = points;
            return ret;
        }

        /// <summary>
        /// The Id is made from the solid solution name through GuidUtility, and the range comes
        /// from Create with no definition attached.
        /// </summary>
        public static CompositionalRange CreateFullRange(string solidSolutionName, SystemColour c) {
            var guid = GuidUtility.CreateSolidSolutionCompositionalRangeGuid(solidSolutionName);
            return Create(guid, c);
        }

        /// <summary>
        /// Builds the enabled whole-solution range named "All"; with no definition,
        /// EncompassingSolidSolution and GetTypeSafeId cannot be used on it.
        /// </summary>
        public static CompositionalRange Create(Guid g, SystemColour c)
        {
            return new CompositionalRange()
            {
                Id = g,
                Name =  "All",
                ColourStore = c.ToHexString(),
                EntireRangeFlag = true,
                SolidSolutionCompositionalRangeDefinition = null,
                _pointsCache = null,
                Enabled = true
            };
        }

        /// <summary>
        /// The Id is derived from the range name alone, the points are held only in the cache with
        /// RangeStore left unset, and no definition is attached.
        /// </summary>
        public static CompositionalRange CreateRangeWithPoints(string name, Welteren.Utils.Common.ColorHelpers.Color c, List<PointSingle> points)
        {
            return new CompositionalRange()
            {
                Id = Welteren.Utils.Common.GuidUtility.CreateSolidSolutionCompositionalRangeGuid(name),
                Name = name,
                ColourStore = c.ToHexString(),
                EntireRangeFlag = false,
                _pointsCache = points
            };
        }

        public CompositionalRange()
		{
		}

        public CompositionalRange(SolidSolutionCompositionalRangeDefinition definition, string rangeName, Color colour, bool entireRange)
		{
            // The Id input joins the solid solution name and the range name with a hyphen, e.g.
            // "A" and "Rim" give "A-Rim"; definition and its SolidSolution must be non-null.
            Id = GuidUtility.CreateSolidSolutionCompositionalRangeGuid(definition.SolidSolution.Name + "-" + rangeName);
            this.SolidSolutionCompositionalRangeDefinition = definition;
            Name = rangeName;
			EntireRangeFlag = entireRange;
			UpdateColour(colour);
		}

	    /// <summary>
	    /// Writes the same column that the Colour getter reads back through GetCommonColor.
	    /// </summary>
	    public void UpdateColour(Color colour)
	    {
	        ColourStore = colour.ToString("#ARGB");
        }

        public void updateName(string name)
        {
            Name = name;
        }
    }
}
