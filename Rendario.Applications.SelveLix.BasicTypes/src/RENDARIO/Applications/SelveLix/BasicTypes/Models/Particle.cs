/*
 * Models a particle as a persisted entity. It holds a bounding rectangle stored as four edge
 * columns, fragments that carry BSE image data, a one-to-one property record, an optional
 * composition record, mineral rows, and a status kept as a nullable string. New particles are
 * built from bounds and fragments, and each fragment is pointed back at its particle. Database
 * rows are rebuilt through a factory that fills the properties from raw values and encoded point
 * strings. Point membership tests the particle rectangle first and then asks each fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Utils.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using Welteren.Utils.Common.Databases;
using Newtonsoft.Json;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("Particles")]
    public class Particle : IParticle
    {
        public const string DefaultParticleStatus = null;

        #region CONSTRUCTORS

        /// <summary>
        /// Runs the parameterless constructor first so the lists exist. Edges come from
        /// Left/Top/Right/Bottom, so bounds (10, 20, 30, 40) store MinX 10, MinY 20, MaxX 40 and
        /// MaxY 60. Id is assigned before PropertyData is created, because ParticleProperties
        /// copies the particle's Id as its key.
        /// </summary>
        protected Particle(Guid id, Guid tilesetId, Rectangle bounds, IList<ParticleFragment> particleFragments)
            : this()
        {
            Id = id;
            TilesetId = tilesetId;
            RegionBounds_MinX = bounds.Left;
            RegionBounds_MinY = bounds.Top;
            RegionBounds_MaxX = bounds.Right;
            RegionBounds_MaxY = bounds.Bottom;

            foreach (var fragment in particleFragments)
            {
                fragment.SetParticle(this);
            }
            // A List argument is kept as the same instance, so the caller's later changes show up
            // here; any other IList is copied.
            ParticleFragments = particleFragments as List<ParticleFragment> ?? particleFragments.ToList();
            PropertyData = new ParticleProperties(this);
        }

        public Particle(Guid tilesetId, Rectangle bounds, IList<ParticleFragment> particleFragments)
            : this(DatabaseGuidFactory.NextSequentialGuid(), tilesetId, bounds, particleFragments)
        {
        }

        /// <summary>
        /// Uses the empty Guid as id and an empty rectangle, so IsPointInParticle is false for
        /// every point. It has no fragments and an all-zero composition record.
        /// </summary>
        public static Particle CreateBackgroundParticle(Guid tilesetId)
        {
            var particle = new Particle(BackgroundParticleId, tilesetId,
                Rectangle.Empty, new List<ParticleFragment>());

            particle.CompositionProperty = new ParticleCompositionProperty(particle, 0, 0, 0, 0, 0, 0);
            return particle;
        }

        public static Guid BackgroundParticleId { get { return Guid.Empty; } }

        #endregion CONSTRUCTORS

        #region ASSIGNABLE PROPERTY METHODS

        /// <summary>
        /// Unwraps the unit-typed arguments to doubles. The perimeter is reduced by
        /// ConvertToPerimeterApproximation before the PropertyData setter encodes it, while the
        /// convex hull is stored as given.
        /// </summary>
        public void SetProperties(AreaMicronsSquared pixelAreaIncludingInternalPorosity, AreaMicronsSquared greensArea, Point[] perimeter,
            LengthMicrons perimeterLength, Point[] convexHull, double esd, PointDouble particleStageCentroid, LengthMicrons maximumInscribedCircleDiameter)
        {
            var perimeterApproximation = perimeter.ConvertToPerimeterApproximation();
            PropertyData.PixelAreaIncludingInternalPorosity = pixelAreaIncludingInternalPorosity.Value;
            PropertyData.GreensArea = greensArea.Value;
            PropertyData.Perimeter = perimeterApproximation;
            PropertyData.ConvexHull = convexHull;
            PropertyData.PerimeterLength = perimeterLength.Value;
            PropertyData.ESD = esd;
            PropertyData.StageCentroid = particleStageCentroid;
            PropertyData.MaximumInscribedCircleDiameterMicrons = maximumInscribedCircleDiameter.Value;

        }

        /// <summary>
        /// Replaces the contents of the existing list, not the list itself, so references already
        /// held to ParticleMineralProperty stay current.
        /// </summary>
        public void SetMineralProperty(List<ParticleMineralProperty> data)
        {
            this.ParticleMineralProperty.Clear();
            this.ParticleMineralProperty.AddRange(data);

        }

        /**
         * Intended for Entity Framework ONLY
         **/
        [Obsolete]
        protected Particle()
        {
            // Collections start empty so entity loading and the factory below can add to them
            // without null checks.
            this.ParticleMineralProperty = new List<ParticleMineralProperty>();
            this.ParticleFragments = new List<ParticleFragment>();
            this.Grains = new List<Grain>();

        }

        #endregion

        #region READ-ONLY MEMBERS (NOT INTENDED FOR MUTATION)

        /**
         * Database read-only construction
         **/
        public static Particle CreateParticleFromRawDatabaseRead(Guid particleId, Guid tilesetId,
            int particleRegionBounds_MinX, int particleRegionBounds_MinY, int particleRegionBounds_MaxX, int particleRegionBounds_MaxY,
            double particlePropertyPixelAreaIncludingInternalPorosity, double particlePropertyGreensArea, double particlePropertyPerimeterLength, double particlePropertyESD,
            double? maximumInscribedCircleUm,
            string particlePerimeterEncoded, string particleConvexHullEncoded, PointDouble particleStageCentroid)
        {
            // Fragments start as an empty list and are not loaded here.
            var particle = new Particle
            {
                Id = particleId,
                TilesetId = tilesetId,
                // the below is read form database but nulls are pulled as None
                ParticleStatus = Rendario.Applications.SelveLix.BasicTypes.Models.ParticleStatus.None,
                RegionBounds_MinX = particleRegionBounds_MinX,
                RegionBounds_MinY = particleRegionBounds_MinY,
                RegionBounds_MaxX = particleRegionBounds_MaxX,
                RegionBounds_MaxY = particleRegionBounds_MaxY,
            };

            // Built after the object initializer so the properties record can take the particle's
            // Id.
            particle.PropertyData = ParticleProperties.CreateParticleFromRawDatabaseRead(particle,
                particlePropertyPixelAreaIncludingInternalPorosity, particlePropertyGreensArea, particlePropertyPerimeterLength, particlePropertyESD,
                maximumInscribedCircleUm,
                particlePerimeterEncoded, particleConvexHullEncoded, particleStageCentroid);

            return particle;
        }

        #endregion


        #region FUNCTIONS

        /// <summary>
        /// The rectangle test rejects cheaply before any fragment is asked; with no fragments the
        /// result is false.
        /// </summary>
        public bool IsPointInParticle(Point point, double backgroundBseThreshold)
        {


            if (!RegionBounds.Contains(point))
                return false;

            return ParticleFragments.Any(f => f.IsPointInFragment(point, backgroundBseThreshold));
        }

        #endregion FUNCTIONS

        #region DATABASE CONTEXT PROPERTIES

        [System.ComponentModel.DataAnnotations.Key]
        public virtual Guid Id { get; protected set; }

        public virtual TileSet TileSet { get; protected set; }

        public virtual Guid TilesetId { get; protected set; }

        [NotMapped]
        public Rectangle RegionBounds
        {
            // Width and height come from the edge columns, so MinX 10 and MaxX 40 give width 30.
            get => new Rectangle(RegionBounds_MinX, RegionBounds_MinY, RegionBounds_MaxX - RegionBounds_MinX, RegionBounds_MaxY - RegionBounds_MinY);
        }

        public virtual int RegionBounds_MinX { get; protected set; }

        public virtual int RegionBounds_MinY { get; protected set; }

        public virtual int RegionBounds_MaxX { get; protected set; }

        public virtual int RegionBounds_MaxY { get; protected set; }

        public virtual List<ParticleFragment> ParticleFragments { get; protected set; }

        public virtual List<Grain> Grains { get; protected set; }

        public virtual ParticleProperties PropertyData { get; protected set; }

        public virtual ParticleCompositionProperty CompositionProperty { get; protected set; }

        public virtual List<ParticleMineralProperty> ParticleMineralProperty { get; protected set; }

        [Column("Status")]
        [Obsolete("Exists to store particle status value in Database.  Use ParticleStatus.  If modifying value, remember NULL = ParticleStatus.None!")]
        public virtual string StatusStoredAsString { get; protected set; }

        [NotMapped]
        public ParticleStatus ParticleStatus
        {
            get
            {
                // A null column reads as None; any other text is parsed into a ParticleStatus by
                // name.
                if (StatusStoredAsString == null)
                    return ParticleStatus.None;

                return StatusStoredAsString.Parse<ParticleStatus>(true);
            }
            set
            {
                // None is written as null so the getter's null rule round-trips it; other values
                // are written by name.
                var stringValue = value == ParticleStatus.None ? null : value.ToString();
                StatusStoredAsString = stringValue;
            }
        }

        #endregion DATABASE CONTEXT PROPERTIES
    }
}
