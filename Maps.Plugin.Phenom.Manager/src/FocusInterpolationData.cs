/*
 * Holds the three stage positions and three working distances from the autofocus, used to
 * interpolate focus across tiles. Each value is read and written through the inherited Get and Set
 * helpers, and FocusSettings listens to this object's PropertyChanged. AreValid checks only the
 * positions, and CopyFrom copies all six values from any IFocusInterpolationData.
 */
using Rendario.Applications.Perseus.Base.Types;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Focus settings for each tile, determined by the autofocus.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Position))]
    public class FocusInterpolationData : SerializablePropertiesBase, IFocusInterpolationData, INotifyPropertyChanged
    {

        /// <summary>
        /// Each StageLocationN pairs with the WorkingDistanceN of the same number to form one
        /// sampled focus point.
        /// </summary>
        public Position? StageLocation1
        {
            get { return this.Get<Position?>(); }
            set { this.Set(value); }
        }

        public Position? StageLocation2
        {
            get { return this.Get<Position?>(); }
            set { this.Set(value); }
        }

        public Position? StageLocation3
        {
            get { return this.Get<Position?>(); }
            set { this.Set(value); }
        }

        public double? WorkingDistance1
        {

            get { return this.Get<double?>(); }
            set { this.Set(value); }
        }

        public double? WorkingDistance2
        {
            get { return this.Get<double?>(); }
            set { this.Set(value); }
        }

        public double? WorkingDistance3
        {
            get { return this.Get<double?>(); }
            set { this.Set(value); }
        }

        /// <summary>
        /// True only when all three positions are set and pairwise unequal. The working distances
        /// are not checked. For example, positions (0,0), (1,0), (0,1) give true, but if
        /// StageLocation3 equals StageLocation1 the last check returns false.
        /// </summary>
        public bool AreValid
        {
            get
            {
                if (this.StageLocation1 == null)
                    return false;
                if (this.StageLocation2 == null)
                    return false;
                if (this.StageLocation3 == null)
                    return false;

                if (this.StageLocation1 == this.StageLocation2)
                    return false;
                if (this.StageLocation2 == this.StageLocation3)
                    return false;
                if (this.StageLocation1 == this.StageLocation3)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Each value goes through its setter, so it is stored by Set just as an ordinary
        /// assignment would be. A null other throws NullReferenceException on the first read.
        /// </summary>
        public void CopyFrom(IFocusInterpolationData other)
        {
            this.StageLocation1 = other.StageLocation1;
            this.StageLocation2 = other.StageLocation2;
            this.StageLocation3 = other.StageLocation3;
            this.WorkingDistance1 = other.WorkingDistance1;
            this.WorkingDistance2 = other.WorkingDistance2;
            this.WorkingDistance3 = other.WorkingDistance3;
        }
    }
}
