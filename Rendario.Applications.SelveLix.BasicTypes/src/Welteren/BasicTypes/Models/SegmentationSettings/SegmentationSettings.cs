/*
 * Records which particle-split and grain-split algorithms were used for a tile set, along with a
 * settings string. CreateNew is the public way to build one, and it gives each instance a new Id
 * from DatabaseGuidFactory.NextSequentialGuid. The table name comes from the name of a
 * MineralDatabaseTable member.
 */
using Welteren.Utils.Common.Databases;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Welteren.BasicTypes.Models.SegmentationSettings
{
    [Table(nameof(MineralDatabaseTable.SegmentationSettings))]
    public class SegmentationSettings
    {
        [Obsolete]
        protected SegmentationSettings()
        {
            
        }

        public static SegmentationSettings CreateNew(
            Guid tileSetId,
            string particleSplitAlgorithm,
            string grainSplitAlgorithm,
            string segmentationSettings)
        {
            // No argument is checked, so null strings are stored as given.
            return new SegmentationSettings
            {
                Id = DatabaseGuidFactory.NextSequentialGuid(),
                TileSet_Id = tileSetId,
                ParticleSplitAlgorithm = particleSplitAlgorithm,
                GrainSplitAlgorithm = grainSplitAlgorithm,
                SegmentationSettingsXmlString = segmentationSettings
            };
        }

        public virtual Guid Id { get; protected set; }
        public virtual Guid TileSet_Id { get; protected set; }
        public virtual string ParticleSplitAlgorithm { get; protected set; }
        public virtual string GrainSplitAlgorithm { get; protected set; }
        public virtual string SegmentationSettingsXmlString { get; protected set; }
    }
}
