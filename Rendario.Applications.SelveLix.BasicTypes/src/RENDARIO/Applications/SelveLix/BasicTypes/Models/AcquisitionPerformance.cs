/*
 * Holds the timing and count figures recorded for acquiring one tile of a tile set, as a row of
 * the AcquisitionPerformance table. Instances are built through CreateNew, which assigns a new id
 * from DatabaseGuidFactory and splits the tile Point into the TileX and TileY columns. All setters
 * except the TileSet navigation are protected, so the values stay as created. TileId and
 * TileAcquisitionDuration are NotMapped and are recomputed from the stored columns on each read.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("AcquisitionPerformance")]
    public class AcquisitionPerformance
    {
        /// <summary>
        /// Each argument is copied one to one, with no checks. An end time earlier than the start
        /// time is stored as given, and TileAcquisitionDuration then comes out negative.
        /// </summary>
        public static AcquisitionPerformance CreateNew(Guid tileSetId, Point tileId, double particleSplitTime,
            double grainProcessTime, double firstPassProcessingTime, double longPassProcessingTime,
            int shortCountXrayPoints, int longCountXrayPoints, DateTime measurementStartTime, DateTime measurementEndTime,
            int particlesAcquired, int particleCountForTermination, int nonTargetParticlesAcquired)
        {
            return new AcquisitionPerformance
            {
                Id = DatabaseGuidFactory.NextSequentialGuid(), 
                TileSet_Id = tileSetId,
                TileX = tileId.X,
                TileY = tileId.Y,
                ParticleSplitTime = particleSplitTime,
                GrainProcessTime = grainProcessTime,
                FirstPassProcessingTime = firstPassProcessingTime,
                LongPassProcessingTime = longPassProcessingTime,
                ShortCountXraysCount = shortCountXrayPoints,
                LongCountXraysCount = longCountXrayPoints,
                MeasurementStartTime = measurementStartTime,
                MeasurementEndTime = measurementEndTime,
                ParticlesAcquired = particlesAcquired,
                ParticleCountForTermination = particleCountForTermination,
                NonTargetParticlesAcquired = nonTargetParticlesAcquired
            };
        }

        /// <summary>
        /// Protected and Obsolete, so outside code must use CreateNew. Any use in code compiles
        /// with a warning, and an instance built this way keeps default values for every property.
        /// </summary>
        [Obsolete]
        [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Local")]
        protected AcquisitionPerformance()
        {
            
        }

        public virtual Guid Id { get; protected set; }

        /// <summary>
        /// TileSet_Id holds the key value. The ForeignKey attribute on TileSet names this property,
        /// so both describe the same relation.
        /// </summary>
        public virtual Guid TileSet_Id { get; protected set; }
        [ForeignKey("TileSet_Id")]
        public virtual TileSet TileSet { get; set; }

        public virtual int TileX { get; protected set; }

        public virtual int TileY { get; protected set; }

        /// <summary>
        /// Builds a fresh Point on each read. For example, TileX 3 and TileY 7 give (3, 7).
        /// </summary>
        [NotMapped]
        public Point TileId => new Point(TileX, TileY);

        public virtual double ParticleSplitTime { get; protected set; }

        public virtual double GrainProcessTime { get; protected set; }

        public virtual double FirstPassProcessingTime { get; protected set; }

        public virtual double LongPassProcessingTime { get; protected set; }

        /// <summary>
        /// Filled from the shortCountXrayPoints argument and its long counterpart. The names differ
        /// between the factory parameters and the properties.
        /// </summary>
        public virtual int ShortCountXraysCount { get; protected set; }
        public virtual int LongCountXraysCount { get; protected set; }

        public virtual DateTime MeasurementStartTime { get; protected set; }

        public virtual DateTime MeasurementEndTime { get; protected set; }

        public virtual int ParticlesAcquired { get; protected set; }

        public virtual int ParticleCountForTermination { get; protected set; }

        public virtual int NonTargetParticlesAcquired { get; protected set; }

        /// <summary>
        /// End minus start. For example, 10:00:00 to 10:02:30 gives 00:02:30.
        /// </summary>
        [NotMapped]
        public TimeSpan TileAcquisitionDuration => MeasurementEndTime.Subtract(MeasurementStartTime);

    }
}
