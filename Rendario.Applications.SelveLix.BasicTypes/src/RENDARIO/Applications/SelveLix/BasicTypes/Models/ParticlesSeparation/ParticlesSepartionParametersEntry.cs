/*
 * A persisted set of particle-separation parameters tied to a tile set: threshold, h-minima,
 * distance-transform norm bounds, and detail-enhance and edge-preserve sigmas. Values arrive
 * through Create or through the protected setters. Each setter returns early when the value is
 * unchanged. Otherwise it stores the value and calls RaisePropertyChanged from
 * DataModelValidationBase. Create does not set TileSetId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.ParticlesSeparation
{
    [Table("ParticlesSepartionParametersEntry")]
    public class ParticlesSepartionParametersEntry : DataModelValidationBase, IParticlesSepartionParametersEntry
    {
        [Obsolete]
        public ParticlesSepartionParametersEntry()
        {

        }

        /// <summary>
        /// The object initialiser goes through the protected setters, so each argument that differs
        /// from its field's default of zero raises a change notification. Create(0, ...) raises
        /// none for Threshold because 0 equals the current field.
        /// </summary>
        public static ParticlesSepartionParametersEntry Create(int threshold, int hMinima, int distanceTransNormMin, int distanceTransNormMax, float detailEnhanceSigS, float detailEnahanceSigR, float edgePreserveSigmaS, float edgePreserveSigmaR)
        {
            return new ParticlesSepartionParametersEntry
            {
                Threshold = threshold,
                HMinima = hMinima,
                DistanceTransformationNormMin = distanceTransNormMin,
                DistanceTransformationNormMax = distanceTransNormMax,
                DetailEnhanceSigmaS = detailEnhanceSigS,
                DetailEnhanceSigmaR = detailEnahanceSigR,
                EdgePreserveSigmaS = edgePreserveSigmaS,
                EdgePreserveSigmaR = edgePreserveSigmaR
            };
        }

        /// <summary>
        /// Only settable from inside the class or a subclass; neither Create nor a public member
        /// assigns it.
        /// </summary>
        public virtual Guid TileSetId
        {
            get => tileSetId;
            protected set
            {
                // The equality guard stops listeners being notified when a value is written again
                // unchanged.
                if (tileSetId == value)
                    return;

                tileSetId = value;
                RaisePropertyChanged(nameof(this.TileSetId));
            }
        }

        public virtual int Threshold
        {
            get => threshold;
            protected set
            {
                if (threshold == value)
                    return;

                threshold = value;
                RaisePropertyChanged(nameof(this.Threshold));
            }
        }

        public virtual int HMinima
        {
            get => hMinima;
            protected set
            {
                if (hMinima == value)
                    return;

                hMinima = value;
                RaisePropertyChanged(nameof(this.HMinima));
            }
        }

        public virtual int DistanceTransformationNormMin
        {
            get => distanceTransformationNormMin;
            protected set
            {
                if (distanceTransformationNormMin == value)
                    return;

                distanceTransformationNormMin = value;
                RaisePropertyChanged(nameof(this.DistanceTransformationNormMin));
            }
        }

        public virtual int DistanceTransformationNormMax
        {
            get => distanceTransformationNormMax;
            protected set
            {
                if (distanceTransformationNormMax == value)
                    return;

                distanceTransformationNormMax = value;
                RaisePropertyChanged(nameof(this.DistanceTransformationNormMax));
            }
        }

        public virtual float DetailEnhanceSigmaS
        {
            get => detailEnhanceSigmaS;
            protected set
            {
                // Float fields are compared exactly, so a value differing only in the last bit
                // still counts as a change and raises a notification.
                if (detailEnhanceSigmaS == value)
                    return;

                detailEnhanceSigmaS = value;
                RaisePropertyChanged(nameof(this.DetailEnhanceSigmaS));
            }
        }

        public virtual float DetailEnhanceSigmaR
        {
            get => detailEnhanceSigmaR;
            protected set
            {
                if (detailEnhanceSigmaR == value)
                    return;

                detailEnhanceSigmaR = value;
                RaisePropertyChanged(nameof(this.DetailEnhanceSigmaR));
            }
        }

        public virtual float EdgePreserveSigmaS
        {
            get => edgePreserveSigmaS;
            protected set
            {
                if (edgePreserveSigmaS == value)
                    return;

                edgePreserveSigmaS = value;
                RaisePropertyChanged(nameof(this.EdgePreserveSigmaS));
            }
        }

        public virtual float EdgePreserveSigmaR
        {
            get => edgePreserveSigmaR;
            protected set
            {
                if (edgePreserveSigmaR == value)
                    return;

                edgePreserveSigmaR = value;
                RaisePropertyChanged(nameof(this.EdgePreserveSigmaR));
            }
        }

        /// <summary>
        /// Backing fields start at zero and are changed only through their properties, so every
        /// change goes through the notification path.
        /// </summary>
        private Guid tileSetId;
        private int threshold;
        private int hMinima;
        private int distanceTransformationNormMin;
        private int distanceTransformationNormMax;
        private float detailEnhanceSigmaS;
        private float detailEnhanceSigmaR;
        private float edgePreserveSigmaS;
        private float edgePreserveSigmaR;
    }
}
