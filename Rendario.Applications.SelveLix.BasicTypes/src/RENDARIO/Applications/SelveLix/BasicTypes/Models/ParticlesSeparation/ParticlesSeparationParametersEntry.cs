/*
 * Holds one stored set of particle-separation settings for a tile set: two integer thresholds, a
 * minimum particle size in pixels and a free-form extra-parameters string. Instances are built
 * through Create, whose object initializer sends each value through the protected setters. Every
 * setter returns early when the new value equals the current one. Otherwise it stores the value
 * and calls RaisePropertyChanged from DataModelValidationBase with the property name.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Rendario.Applications.SelveLix.BasicTypes.Models.Reports;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.ParticlesSeparation
{
    [Table("ParticlesSeparationParametersEntry")]
    public class ParticlesSeparationParametersEntry : DataModelValidationBase
    {
        #region Fields

        /// <summary>
        /// Backing fields for the properties below; writing them directly skips the change
        /// notification.
        /// </summary>
        private Guid TileSet_Id_backing;

        private int UpperThreshold_backing;

        private int LowerThreshold_backing;

        private double MinimumParticleSizePixel_backing;

        private string ExtraParams_backing;

        #endregion

        #region Constructors

        /// <summary>
        /// Marked Obsolete so outside callers get a warning; Create still calls it and then fills
        /// every property.
        /// </summary>
        [Obsolete]
        public ParticlesSeparationParametersEntry()
        {
        }

        #endregion

        #region Properties

        public virtual Guid TileSet_Id
        {
            get
            {
                return this.TileSet_Id_backing;
            }
            protected set
            {
                // An equal value returns before notification, so assigning the same id again
                // raises no event.
                if (this.TileSet_Id_backing == value)
                {
                    return;
                }

                this.TileSet_Id_backing = value;
                this.RaisePropertyChanged(nameof(this.TileSet_Id));
            }
        }

        public virtual int UpperThreshold
        {
            get
            {
                return this.UpperThreshold_backing;
            }
            protected set
            {
                if (this.UpperThreshold_backing == value)
                {
                    return;
                }

                this.UpperThreshold_backing = value;
                this.RaisePropertyChanged(nameof(this.UpperThreshold));
            }
        }

        public virtual int LowerThreshold
        {
            get
            {
                return this.LowerThreshold_backing;
            }
            protected set
            {
                if (this.LowerThreshold_backing == value)
                {
                    return;
                }

                this.LowerThreshold_backing = value;
                this.RaisePropertyChanged(nameof(this.LowerThreshold));
            }
        }

        public virtual double MinimumParticleSizePixel
        {
            get
            {
                return this.MinimumParticleSizePixel_backing;
            }
            protected set
            {
                // Plain == on doubles: NaN never equals itself, so assigning NaN over NaN still
                // stores it and raises a notification.
                if (this.MinimumParticleSizePixel_backing == value)
                {
                    return;
                }

                this.MinimumParticleSizePixel_backing = value;
                this.RaisePropertyChanged(nameof(this.MinimumParticleSizePixel));
            }
        }

        public virtual string ExtraParams
        {
            get
            {
                return this.ExtraParams_backing;
            }
            protected set
            {
                // Ordinal comparison treats values that differ only in case as different and two
                // nulls as equal, so going from null to null raises nothing.
                if (string.Equals(this.ExtraParams_backing, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.ExtraParams_backing = value;
                this.RaisePropertyChanged(nameof(this.ExtraParams));
            }
        }

        #endregion

        /// <summary>
        /// The parameters arrive lower before upper but are stored without checking their order, so
        /// a lower threshold above the upper one is kept as given.
        /// </summary>
        public static ParticlesSeparationParametersEntry Create(
            Guid tileSetId,
            int lowerThreshold,
            int upperThreshold,
            double minimumParticleSizePixel,
            string extraParams)
        {
            // Assignments run in initializer order, so change events fire for TileSet_Id,
            // UpperThreshold, LowerThreshold, MinimumParticleSizePixel, then ExtraParams. Each
            // fires only if its value differs from the default (Guid.Empty, 0, 0.0 or null).
            var created = new ParticlesSeparationParametersEntry()
            {
                TileSet_Id = tileSetId,
                UpperThreshold = upperThreshold,
                LowerThreshold = lowerThreshold,
                MinimumParticleSizePixel = minimumParticleSizePixel,
                ExtraParams = extraParams
            };

            return created;
        }
    }
}
