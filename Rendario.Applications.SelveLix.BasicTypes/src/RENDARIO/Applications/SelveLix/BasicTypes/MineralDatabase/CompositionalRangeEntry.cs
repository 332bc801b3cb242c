using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Welteren.Utils.Common;
using Welteren.Utils.Common.QSUtils;
using System.Dynamic;
using System.Drawing;
using Newtonsoft.Json;
using Welteren.Utils.Common.Collections;


namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    /// <summary>
    /// Represents a single entry in the mineral database, which is represented by a solid solution and
    /// a compositional range, but also with the context of its higher level IDs, such as the type, class
    /// and Xray type categories.
    /// </summary>
    public class CompositionalRangeEntry
    {
        /// <summary>
        /// The dictionaries passed to the constructor are stored by reference, so colour and name
        /// updates made here are seen by the caller that supplied them, and the reverse.
        /// </summary>
        private Dictionary<MineralDatabaseHierarchy.ReportingLevel, string> _name;
        private Dictionary<MineralDatabaseHierarchy.ReportingLevel, Color> _colour;

        public Dictionary<QSElement, double> _assay;

        public CompositionalRangeEntry(
            SolidSolutionCompositionalRangeId r,
            Dictionary<MineralDatabaseHierarchy.ReportingLevel, string> nameHierarchy,
            Dictionary<MineralDatabaseHierarchy.ReportingLevel, Color> colorHierarcy,
            Dictionary<string, CustomMineralProperty> customProperties,
            IEnumerable<KeyValuePair<QSElement, double>> elementalAssay,
            double density,
            double sequenceNumber
            )
        {
            Id = r;
            _name = nameHierarchy;
            _colour = colorHierarcy;
            CustomProperties = customProperties;
            // A Dictionary is kept as given, sharing it with the caller; any other sequence is
            // copied, and a duplicate element key makes that copy throw.
            _assay = elementalAssay as Dictionary<QSElement, double> ?? elementalAssay.ToDictionary();
            Density = density;
            Sequence = sequenceNumber;
        }

        /// <summary>
        /// The unique ID which describes this specific compositional range 
        /// </summary>
        public SolidSolutionCompositionalRangeId Id { get; }

        /// <summary>
        /// Gets the human relevant name of the mineral.
        /// </summary>
        /// <value>
        /// The name of the mineral.
        /// </value>
        public IReadOnlyDictionary<MineralDatabaseHierarchy.ReportingLevel, string> Name => _name;

        /// <summary>
        /// A dictionary of the colours, keyed based on MineralDatabaseHierarchy.ReportingLevel.
        /// The hierarchy describes the parents of the given quanty.
        /// </summary>
        public IReadOnlyDictionary<MineralDatabaseHierarchy.ReportingLevel, Color> Colour => _colour;

        /// <summary>
        /// Contains a name value pair for any additional mineral properties that aren't the elemental assay.
        /// </summary>
        public Dictionary<string, CustomMineralProperty> CustomProperties { get; private set; }

        /// <summary>
        /// The elemental compositional make up of the material. Typically described by Atomic percentages.
        /// </summary>
        public IReadOnlyDictionary<QSElement, double> ElementalAssay => _assay;

        /// <summary>
        /// A helper method for getting the label at a particular reporting level, including whether it is synthesised
        /// </summary>
        /// <param name="level">The reporting level to look at</param>
        /// <returns>The EntryLabel corresponding to this level and database entry</returns>
        public EntryLabel GetLabelAtLevel(MineralDatabaseHierarchy.ReportingLevel level)
        {
            // Only the compositional range and type levels are treated as real entries; every
            // other level is flagged as synthesised.
            bool synthesised = level != MineralDatabaseHierarchy.ReportingLevel.CompositionalRange
                && level != MineralDatabaseHierarchy.ReportingLevel.Type;

            // Throws if the name dictionary has no entry for the requested level.
            return new EntryLabel(Name[level], synthesised);
        }

        /// <summary>
        /// A sequence number which indicates the order in which this specific compositional range is
        /// displayed in the UI.
        /// </summary>
        public double Sequence { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is a synthesised class or 'real' GUID type.
        /// </summary>
        /// <value>
        /// <c>true</c> if synthetic; otherwise, <c>false</c>.
        /// </value>
        public bool Synthetic => false;

        /// <summary>
        /// Gets the default density of this specific compositional range.
        /// </summary>
        /// <value>
        /// The density.
        /// </value>
        public double Density { get; private set; }

        public override string ToString()
        {
            // Throws if no name was supplied for the compositional range level.
            return "CompositionalRangeEntry: " + Name[MineralDatabaseHierarchy.ReportingLevel.CompositionalRange];
        }

        /// <summary>
        /// Function which updates the colour if it is valid; it does nothing in the case the colour is null.
        /// </summary>
        private void UpdateColourIfValid(MineralDatabaseHierarchy.ReportingLevel level, Color? c)
        {
            if (c != null)
            {
                _colour[level] = c.Value;
            }
        }

        /// <summary>
        /// Allows updating of the elemental assay of the given mineral. The given percentages are stored
        /// divided by 100.
        /// </summary>
        public void UpdateAssay(IReadOnlyDictionary<QSElement, double> assay)
        {
            // Input is taken as percentages and stored as fractions, for example 25.0 becomes
            // 0.25; this differs from UpdateColoursAndProperties, which stores the assay unscaled.
            _assay = assay.Select(o => new { o.Key, Value = o.Value / 100.0}).ToDictionary(o => o.Key, o => o.Value);
        }

        /// <summary>
        /// Allows updating of the density of the given mineral.
        /// </summary>
        public void UpdateDensity(double density)
        {
            Density = density;
        }

        /// <summary>
        /// Updates the colours, properties and description of the given compositional range. It will ignore an individual
        /// value if it is null.
        /// </summary>
        /// <param name="newCompositionalRangeName">Will update the Compositional Range name; however, it will do nothing if
        /// the new value is null.</param>
        /// <param name="classColour">Will update the Class Colour; however, it will do nothing if the new value is null.</param>
        /// <param name="typeColour">Will update the Type Colour; however, it will do nothing if the new value is null.</param>
        /// <param name="solidSolutionColour">Will update the Solid Solution Colour; however, it will do nothing if the new value is null.</param>
        /// <param name="compositionalRangeColour">Will update the Compositional Range Colour; however, it will do nothing if the new value is null.</param>
        /// <param name="density">The new density of the new value</param>
        /// <param name="sequence">The new sequence number of the given composition range</param>
        /// <param name="customProperties">Will update the custom properties collection; however, it will overwrite properties with the matched name in the custom properties collection.</param>
        /// <param name="assay">Can be null; will not update if the paramter is null.</param>
        public void UpdateColoursAndProperties(
            string newCompositionalRangeName,
            Color? classColour,
            Color? typeColour,
            Color? solidSolutionColour,
            Color? compositionalRangeColour,
            double density,
            double sequence,
            Dictionary<string, CustomMineralProperty> customProperties,
            IReadOnlyDictionary<QSElement, double> assay)
        {
            UpdateColourIfValid(MineralDatabaseHierarchy.ReportingLevel.Class, classColour);
            UpdateColourIfValid(MineralDatabaseHierarchy.ReportingLevel.Type, typeColour);
            UpdateColourIfValid(MineralDatabaseHierarchy.ReportingLevel.SolidSolution, solidSolutionColour);
            UpdateColourIfValid(MineralDatabaseHierarchy.ReportingLevel.CompositionalRange, compositionalRangeColour);

            // Density and sequence are always overwritten, unlike the name, colours, properties
            // and assay, which are skipped when null.
            Density = density;
            Sequence = sequence;
            if (newCompositionalRangeName != null)
            {
                _name[MineralDatabaseHierarchy.ReportingLevel.CompositionalRange] = newCompositionalRangeName;
            }

            if (customProperties != null)
            {
                // The keys are copied to a list first because assigning to the dictionary while
                // enumerating its live key collection would throw.
                var keysToChange = CustomProperties.Keys.ToList();

                foreach (var property in keysToChange)
                {
                    // Only properties already present are replaced; names in the incoming
                    // collection that this entry lacks are ignored, not added.
                    if (customProperties.ContainsKey(property))
                    {
                        CustomProperties[property] = customProperties[property];
                    }
                }
            }

            if (assay != null)
            {
                // Copied so later changes to the caller's dictionary do not reach this entry;
                // values are kept as given, not divided by 100.
                _assay = assay.ToDictionary();
            }
        }

        [Obsolete]
        public static CompositionalRangeEntry CreateAnonymousEntryForUnitTests(
            SolidSolutionCompositionalRangeId r)
        {
            // Each level's name is the level name followed by the ID's friendly string, so every
            // level has a name and the lookups above do not throw.
            var nameHierarchy = Enum.GetValues(typeof(MineralDatabaseHierarchy.ReportingLevel)).Cast<MineralDatabaseHierarchy.ReportingLevel>().ToDictionary(
               o => o, o => o + r.AsFriendlyString());
            var colorHierarcy = Enum.GetValues(typeof(MineralDatabaseHierarchy.ReportingLevel)).Cast<MineralDatabaseHierarchy.ReportingLevel>().ToDictionary(
              o => o, o => Color.Red);
            var customProperties = new Dictionary<string, CustomMineralProperty>();
            var elementalAssay = new Dictionary<QSElement, double>();
            var density = 1.5;
            var sequenceNumber = 2.5;
            return new CompositionalRangeEntry(r, nameHierarchy, colorHierarcy, customProperties, elementalAssay, density, sequenceNumber);
        }
    }   
}
