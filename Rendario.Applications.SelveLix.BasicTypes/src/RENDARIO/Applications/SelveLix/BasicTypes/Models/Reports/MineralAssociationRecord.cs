/*
 * Describes how two minerals are associated inside one region of interest, with a type for each
 * side and a total for the pair. Each side is a nullable id column plus a navigation property tied
 * to it by ForeignKey, and the region is linked the same way. Change notification comes from
 * DataModelValidationBase. Most setters compare with the stored value and call
 * RaisePropertyChanged only on a change. Only AssociationTotal has a public setter; the rest are
 * set from within the class or its subclasses.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    public class MineralAssociationRecord : DataModelValidationBase
    {
        #region fields

        private Guid regionOfInterestId;
        private RegionOfInterest regionOfInterest;
        /// <summary>
        /// Nullable, so either side of the pair can be stored without a mineral id.
        /// </summary>
        private Guid? mineral1Id;
        private Mineral mineral1;
        private MineralAssociationRecordType mineral1Type;
        private Guid? mineral2Id;
        private Mineral mineral2;
        private MineralAssociationRecordType mineral2Type;
        private double associationTotal;

        #endregion

        #region constructors

        public MineralAssociationRecord(
            SolidSolutionCompositionalRangeId mineral1Id,
            MineralAssociationRecordType mineral1Type,
            SolidSolutionCompositionalRangeId mineral2Id,
            MineralAssociationRecordType mineral2Type,
            Guid regionOfInterestId,
            double associationTotal)
        {

        }

        /// <summary>
        /// Leaves every field at its default: empty region id, null minerals and ids, and zero
        /// total.
        /// </summary>
        protected MineralAssociationRecord()
        {
        }

        #endregion

        #region properties

        [Column("RegionOfInterestId")]
        public virtual Guid RegionOfInterestId
        {
            get
            {
                return regionOfInterestId;
            }
            protected set
            {
                if (this.regionOfInterestId == value)
                {
                    return;
                }

                this.regionOfInterestId = value;
                this.RaisePropertyChanged(nameof(this.RegionOfInterestId));
            }
        }

        /// <summary>
        /// ForeignKey ties this navigation to the RegionOfInterestId column mapped above.
        /// </summary>
        [ForeignKey("RegionOfInterestId")]
        public virtual RegionOfInterest RegionOfInterest
        {
            get
            {
                return regionOfInterest;
            }
            protected set
            {
                // object.Equals handles nulls and falls back to reference equality unless the type
                // overrides Equals, so replacing a region with an equal one raises nothing.
                if (Equals(this.regionOfInterest, value))
                {
                    return;
                }

                this.regionOfInterest = value;
                this.RaisePropertyChanged(nameof(RegionOfInterest));
            }
        }

        [Column("Mineral1Id")]
        public virtual Guid? Mineral1Id
        {
            get
            {
                return this.mineral1Id;
            }
            // Unlike the other setters, this one assigns without comparing values or raising a
            // change notification.
            protected set
            {
                this.mineral1Id = value;
            }
        }

        [ForeignKey("Mineral1Id")]
        public virtual Mineral Mineral1
        {
            get
            {
                return this.mineral1;
            }
            protected set
            {
                if (Equals(this.mineral1, value))
                {
                    return;
                }

                this.mineral1 = value;
                RaisePropertyChanged(nameof(this.Mineral1));
            }
        }

        public virtual MineralAssociationRecordType Mineral1Type
        {
            get
            {
                return this.mineral1Type;
            }
            protected set
            {
                // Enum values compare by their underlying value, so setting the same type again
                // does nothing.
                if (this.mineral1Type == value)
                {
                    return;
                }

                this.mineral1Type = value;
                RaisePropertyChanged(nameof(Mineral1Type));
            }
        }

        [Column("Mineral2Id")]
        public virtual Guid? Mineral2Id
        {
            get
            {
                return this.mineral2Id;
            }
            protected set
            {
                // Same as Mineral1Id: direct assignment, no notification.
                this.mineral2Id = value;
            }
        }

        [ForeignKey("Mineral2Id")]
        public virtual Mineral Mineral2
        {
            get
            {
                return this.mineral2;
            }
            protected set
            {
                if (Equals(this.mineral2, value))
                {
                    return;
                }

                this.mineral2 = value;
                RaisePropertyChanged(nameof(this.Mineral2));
            }
        }

        public virtual MineralAssociationRecordType Mineral2Type
        {
            get
            {
                return this.mineral2Type;
            }
            protected set
            {
                if (this.mineral2Type == value)
                {
                    return;
                }

                this.mineral2Type = value;
                RaisePropertyChanged(nameof(Mineral2Type));
            }
        }

        // Total as a percentage of total classifier area.
        // That is total / area of classified ROI
        public virtual double AssociationTotal
        {
            get
            {
                return this.associationTotal;
            }
            // The only public setter in the class, so callers can update the total after the
            // record exists.
            set
            {
                // Exact double comparison: a recomputed total that differs only in the last bit
                // still counts as a change and raises a notification.
                if (this.associationTotal == value)
                {
                    return;
                }

                this.associationTotal = value;
                RaisePropertyChanged(nameof(this.AssociationTotal));
            }
        }

        #endregion
    }
}
