/*
 * A named variation tied to a reference mineral entry; it exposes that entry's colour and custom
 * properties instead of storing its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Welteren.Utils.Common;
using Welteren.Utils.Common.QSUtils;
using RENDARIO.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    public class MineralDatabaseVariation
    {
        public MineralVariationId Id { get; private set; }
        public string Description { get; private set; }
        public MineralDatabaseEntry ReferenceMineralEntry { get; private set; }

        /// <summary>
        /// Always the reference entry's Type-level colour, so a non-null reference entry is
        /// required.
        /// </summary>
        public Color Colour => ReferenceMineralEntry.GetColourAtLevel(MineralDatabaseHierarchy.ClassificationLevel.Type);


        /// <summary>
        /// Returns the entry's own dictionary, so changes made through it alter the reference
        /// entry.
        /// </summary>
        public Dictionary<string, CustomMineralProperty> CustomProperties => ReferenceMineralEntry.CustomProperties;


        public MineralDatabaseVariation(MineralVariationId id,
                                        string description,
                                        MineralDatabaseEntry referenceMineralEntry)
            
        {
			Id = id;
			Description = description;
            ReferenceMineralEntry = referenceMineralEntry;
        }

        public override string ToString()
        {
            return "MineralVariation:" + Id.AsReadableString() + " - " + Description;
        }
    }
}
