/*
 * Stores a particle's measured geometry in a row keyed by the particle's id. Perimeter and convex
 * hull points are persisted as encoded strings. Each EncodedPointArray wrapper is bound to its raw
 * string property through a read delegate and a write delegate, so the string column holds the
 * stored state and points are converted on access. The stage centroid is split into two nullable
 * columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using Welteren.Utils.Common.Databases;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.Geometry;
using Newtonsoft.Json;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("ParticleProperty")]
    public class ParticleProperties
    {
        #region ENCODED FIELD MECHANICS & ACCESSORS
        /// <summary>
        /// Created in the parameterless constructor, which both other construction paths run, so
        /// the wrappers exist before Perimeter or ConvexHull is touched.
        /// </summary>
        [NotMapped]
        private readonly EncodedPointArray _perimeterEncodedField;

        [NotMapped]
        private readonly EncodedPointArray _convexHullEncodedField;

        #endregion

        /// <summary>
        /// Runs the parameterless constructor first, then starts Perimeter and ConvexHull as empty
        /// arrays through the encoding setters.
        /// </summary>
        public ParticleProperties(Particle particle)
            : this()
        {
            Particle = particle;
            Id = particle.Id;
            Perimeter = new Point[] {};
            ConvexHull = new Point[] {};
        }

        internal static ParticleProperties CreateParticleFromRawDatabaseRead(
            Particle particle, 
            double particlePropertyPixelAreaIncludingInternalPorosity, double particlePropertyGreensArea, 
            double particlePropertyPerimeterLength, double particlePropertyESD, double? maximumInscribedCircleUm,
            string particlePerimeterEncoded, string particleConvexHullEncoded, PointDouble particleCentroid)
        {
            // The encoded strings are assigned as given, without decoding. The centroid passes
            // through the StageCentroid setter, so a null centroid leaves both columns null.
            return new ParticleProperties
            {
                Particle = particle,
                Id = particle.Id,
                _rawPerimeterData = particlePerimeterEncoded,
                _rawConvexHullData = particleConvexHullEncoded,
                PixelAreaIncludingInternalPorosity = particlePropertyPixelAreaIncludingInternalPorosity,
                GreensArea = particlePropertyGreensArea,
                PerimeterLength = particlePropertyPerimeterLength,
                ESD = particlePropertyESD,
                StageCentroid = particleCentroid,
                MaximumInscribedCircleDiameterMicrons = maximumInscribedCircleUm
            };
        }

        /**
         * Intended for Entity Framework ONLY
         **/
        [Obsolete]
        public ParticleProperties() 
        {
            // The delegates read and write the raw properties when called, so later changes to
            // those properties, including ones made by entity loading, are seen by the wrappers.
            _perimeterEncodedField = new EncodedPointArray(
                rawData: () => _rawPerimeterData,
                setRawData: value => _rawPerimeterData = value);

            _convexHullEncodedField = new EncodedPointArray(
                rawData: () => this._rawConvexHullData,
                setRawData: value => _rawConvexHullData = value);
        }

        #region DATABASE CONTEXT PROPERTIES

        [Key]
        [ForeignKey("Particle")]
        public virtual Guid Id { get; protected set; }

        public virtual Particle Particle { get; protected set; }

        [Column("PixelArea")]
        public virtual double PixelAreaIncludingInternalPorosity { get; internal set; }

        public virtual double GreensArea { get; internal set; }

        public virtual double? StageCentroidX { get; protected set; }

        public virtual double? StageCentroidY { get; protected set; }

        [NotMapped]
        public PointDouble StageCentroid
        {
            get
            {
                // Both coordinates must have values; if either is null the centroid reads as null.
                // For example, X 1.5 and Y 2.0 give PointDouble(1.5, 2.0).
                return StageCentroidX.HasValue && StageCentroidY.HasValue ? new PointDouble(StageCentroidX.Value, StageCentroidY.Value) : null;
            }
            set
            {
                if (value == null)
                {
                    StageCentroidX = StageCentroidY = null;
                    return;
                }
                StageCentroidX = value.X;
                StageCentroidY = value.Y;
            }
        }

        [Column("Perimeter")]
        public virtual string _rawPerimeterData { get; set; }

        [Column("ConvexHull")]
        protected virtual string _rawConvexHullData { get; set; }

        public virtual double PerimeterLength { get; internal set; }

        public virtual double ESD { get; internal set; }

        /// <summary>
        /// Nullable because the database read accepts a missing value; SetProperties always
        /// supplies one.
        /// </summary>
        public virtual double? MaximumInscribedCircleDiameterMicrons { get; set; }

        [NotMapped]
        public Point[] Perimeter
        {
            // The explicit conversion produces points from the wrapper, and SetValue stores new
            // points into the raw string through the wrapper's write delegate.
            get => (Point[])_perimeterEncodedField;
            set => _perimeterEncodedField.SetValue(value);
        }

        [NotMapped]
        public Point[] ConvexHull
        {
            get => (Point[])_convexHullEncodedField;
            set => _convexHullEncodedField.SetValue(value);
        }

        #endregion
    }
}
