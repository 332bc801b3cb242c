/*
 * Stores one mineral-area measurement for a grain in a tile set, keyed by a generated id together
 * with the compositional range id. The constructor takes ids from the passed objects and does not
 * set navigation properties, so CompositionalRange and Grain are null right after construction.
 * The nested ModalValue groups area and weight values in typed units; the record in this file does
 * not use it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.Databases;
using Rendario.Applications.SelveLix.Report.Types;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    /// <summary>
    /// This class is a legacy for database mapping.
    /// </summary>
    public class ModalMinRecord :
        IModalMinRecord
    {
        #region Constructors

        /// <summary>
        /// The phaseId/compositionalRangeId is not really needed because it can be derived from the rule set, however
        /// this it is a small fix for merge issues
        /// </summary>
        public ModalMinRecord(Guid tilesetId, SolidSolutionCompositionalRangeId compositionalRangeId,
                              double pixelArea, double greensArea, Grain grain)
        {
            // A new id for each instance; it is part of the composite key, so the same
            // compositional range can appear in many records.
            this.Id = DatabaseGuidFactory.NextSequentialGuid();
            // Reads through compositionalRangeId.CompositionalRange, so both must be non-null or
            // the constructor throws NullReferenceException.
            this.CompositionalRangeId = compositionalRangeId.CompositionalRange.Id;
            this.PixelArea = pixelArea;
            this.GreensArea = greensArea;
            this.TileSetId = tilesetId;
            // grain must be non-null here, so this constructor never leaves the nullable GrainId
            // empty.
            this.GrainId = grain.Id;
        }

        protected ModalMinRecord()
        {
        }

        #endregion

        #region Properties

        [Key]
        [Column("Id", Order = 0)]
        public virtual Guid Id { get; protected set; }

        [Key]
        [Column("CompositionalRangeId", Order = 1)]
        public virtual Guid CompositionalRangeId { get; protected set; }

        [ForeignKey("CompositionalRangeId")]
        public virtual CompositionalRange CompositionalRange { get; protected set; }

        public virtual double PixelArea { get; protected set; }

        public virtual double GreensArea { get; protected set; }

        public virtual Guid TileSetId { get; protected set; }

        /// <summary>
        /// BseHistogram and its id have public setters and the constructor sets neither, so
        /// BseHistogramId stays Guid.Empty until something assigns it.
        /// </summary>
        [ForeignKey("BseHistogramId")]
        public virtual Histogram BseHistogram { get; set; }

        public virtual Guid BseHistogramId { get; set; }

        public virtual Guid? GrainId { get; protected set; }

        [ForeignKey("GrainId")]
        public virtual Grain Grain { get; protected set; }

        #endregion

        /// <summary>
        /// Immutable holder: its get-only properties are assigned once, in the constructor.
        /// </summary>
        public class ModalValue
        {
            public ModalValue(AreaMicronsSquared pixelArea, AreaMicronsSquared greensArea, WeightGrams weight)
            {
                this.PixelArea = pixelArea;
                this.GreensArea = greensArea;
                this.Weight = weight;
            }

            public AreaMicronsSquared PixelArea { get; }
            public AreaMicronsSquared GreensArea { get; }
            public WeightGrams Weight { get; }
        }
    }
}
