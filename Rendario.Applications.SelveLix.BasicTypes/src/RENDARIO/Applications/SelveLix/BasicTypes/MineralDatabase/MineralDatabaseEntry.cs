/*
 * One mineral's record in the mineral database: a name and display colour at each of the four
 * classification levels, custom properties, an elemental assay, an optional reference spectrum,
 * and synthetic and long-acquisition flags. Names and colours are held in dictionaries keyed by
 * ClassificationLevel, and the Class, Group, Mineral and Species getters and the Get...AtLevel
 * methods read from them. Id, Sequence and the names are fixed after construction. Update can
 * later change colours, replace existing custom properties and swap the assay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.QSUtils;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    public class MineralDatabaseEntry
    {
        /// <summary>
        /// Mutable backing store for Colour; Update overwrites values in place, so anyone holding
        /// the Colour view sees the change.
        /// </summary>
        private Dictionary<MineralDatabaseHierarchy.ClassificationLevel, Color> _colour;

        public MineralId Id { get; private set; }

        public int Sequence { get; }

        /// <summary>
        /// Use this to get the name of the entry at a particular hierarchy level
        /// We keep these as a dictionary, so we can iterate over reporting levels and make decisions
        ///     relating to Reporting from data.
        /// </summary>
        public IReadOnlyDictionary<MineralDatabaseHierarchy.ClassificationLevel, string> Name { get; }

        public IReadOnlyDictionary<MineralDatabaseHierarchy.ClassificationLevel, Color> Colour => _colour;

        public string Class => Name[MineralDatabaseHierarchy.ClassificationLevel.Class];

        /// <summary>
        /// Group reads the Type level; there is no level named Group.
        /// </summary>
        public string Group => Name[MineralDatabaseHierarchy.ClassificationLevel.Type];

        public string Mineral => Name[MineralDatabaseHierarchy.ClassificationLevel.Mineral];

        public string Species => Name[MineralDatabaseHierarchy.ClassificationLevel.Species];

        public MineralReferenceSpectrum MineralReferenceSpectrum { get; }

        /// <summary>
        /// The constructor keeps the caller's dictionary itself, so replacements made by Update are
        /// visible to the caller and through MineralDatabaseVariation.CustomProperties.
        /// </summary>
        public Dictionary<string, CustomMineralProperty> CustomProperties { get; private set; }

        public bool Synthetic { get; private set; }

        public bool LongAcquistion { get; private set; }

        /// <summary>
        /// Stored as the "Density" custom property. Reads and writes go through DensityProperty, so
        /// that key must be present and hold a CustomNumericMineralProperty, or the lookup or the
        /// cast throws.
        /// </summary>
        public double Density
        {
            get
            {
                return DensityProperty.Value.Value;
            }
            set
            {
                DensityProperty.Value = value;
            }
        }

        public CustomNumericMineralProperty DensityProperty
        {
            get
            {
                return (CustomNumericMineralProperty)CustomProperties["Density"];
            }
        }

        public IReadOnlyDictionary<QSElement, double> ElementalAssay { get; private set; }

        public MineralDatabaseEntry(MineralId mineralId, int sequence, string @class, string group, string mineral, string mineralVariety, 
                                    Color classColour, Color groupColour, Color mineralColour, Color mineralVarietyColour,
                                    Dictionary<string, CustomMineralProperty> customProperties,
                                    IEnumerable<KeyValuePair<QSElement, double>> elementalAssay,
                                    MineralReferenceSpectrum mineralReferenceSpectrum, 
                                    bool synthetic, bool longAcquistion)
        {
            Id = mineralId;
            Sequence = sequence;
            CustomProperties = customProperties;
            Synthetic = synthetic;
            ElementalAssay = elementalAssay.ToDictionary();
            LongAcquistion = longAcquistion;

            // All four ClassificationLevel values get a key here, so lookups by any level in Name,
            // Colour and the Get...AtLevel methods find an entry.
            Name = new Dictionary<MineralDatabaseHierarchy.ClassificationLevel, string>
            {
                [MineralDatabaseHierarchy.ClassificationLevel.Class] = @class,
                [MineralDatabaseHierarchy.ClassificationLevel.Type] = group,
                [MineralDatabaseHierarchy.ClassificationLevel.Mineral] = mineral,
                [MineralDatabaseHierarchy.ClassificationLevel.Species] = mineralVariety
            };

            _colour = new Dictionary<MineralDatabaseHierarchy.ClassificationLevel, Color>
            {
                [MineralDatabaseHierarchy.ClassificationLevel.Class] = classColour,
                [MineralDatabaseHierarchy.ClassificationLevel.Type] = groupColour,
                [MineralDatabaseHierarchy.ClassificationLevel.Mineral] = mineralColour,
                [MineralDatabaseHierarchy.ClassificationLevel.Species] = mineralVarietyColour
            };

            MineralReferenceSpectrum = mineralReferenceSpectrum;
            if (MineralReferenceSpectrum != null)
            {
                if (!MineralReferenceSpectrum.MnFWHMKv.HasValue)
                {
                    MineralReferenceSpectrum = mineralReferenceSpectrum;
                }
            }
        }

        public override string ToString()
        {
            return $"{Species} - ({Class}-{Group}-{Mineral}";
        }

        /// <summary>
        /// Mineral and Species labels are created with unClassifiedFirst true; Class and Type
        /// labels are created with false.
        /// </summary>
        public EntryLabel GetLabelAtLevel(MineralDatabaseHierarchy.ClassificationLevel level)
        {
            bool unClassifiedFirst = level != MineralDatabaseHierarchy.ClassificationLevel.Class
                                     && level != MineralDatabaseHierarchy.ClassificationLevel.Type;
            return new EntryLabel(Name[level], unClassifiedFirst);
        }


        public Color GetColourAtLevel(MineralDatabaseHierarchy.ClassificationLevel level)
        {
            return Colour[level];
        }

        /// <summary>
        /// A null colour leaves that level's existing colour untouched.
        /// </summary>
        private void UpdateColourIfValid(MineralDatabaseHierarchy.ClassificationLevel level, Color? c)
        {
            if (c.HasValue)
            {
                _colour[level] = c.Value;
            }
        }

        /// <summary>
        /// In-place partial update: each null argument leaves its part unchanged.
        /// </summary>
        public void Update(Color? classColour, Color? typeColour, Color? mineralColour, Color? mineralVarietyColour,
                            Dictionary<string, CustomMineralProperty> customProperties,
                            IReadOnlyDictionary<QSElement, double> assay)
        {
            UpdateColourIfValid(MineralDatabaseHierarchy.ClassificationLevel.Class, classColour);
            UpdateColourIfValid(MineralDatabaseHierarchy.ClassificationLevel.Type, typeColour);
            UpdateColourIfValid(MineralDatabaseHierarchy.ClassificationLevel.Mineral, mineralColour);
            UpdateColourIfValid(MineralDatabaseHierarchy.ClassificationLevel.Species, mineralVarietyColour);

            if (customProperties != null)
            {
                // Only keys already present are replaced, and keys found only in the new
                // dictionary are ignored. For example, existing {Density, Hardness} updated with
                // {Density, Lustre} replaces Density alone.
                foreach (var property in CustomProperties.Keys.ToList())
                {
                    if (customProperties.ContainsKey(property))
                    {
                        CustomProperties[property] = customProperties[property];
                    }
                }
            }

            if (assay != null)
            {
                // The caller's dictionary replaces the assay by reference; it is not copied.
                ElementalAssay = assay;
            }
        }
    }
}
