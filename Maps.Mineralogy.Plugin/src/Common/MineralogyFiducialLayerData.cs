/*
 * Links a fiducial layer to a sample area by id. Both fields are data-contract members, and each
 * property setter raises PropertyChanged with the property's own name.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Maps.Mineralogy.Plugin.Common
{
    [Serializable]
    [DataContract(IsReference = true, Name = "MineralogyFiducialLayerData")]
    public class MineralogyFiducialLayerData : IMineralogyFiducialLayerData
    {
        /// <summary>
        /// Fields, not properties, are the data members, so setting them during deserialization
        /// raises no change events.
        /// </summary>
        [DataMember] private Guid sampleAreaId;
        [DataMember] private int fiducialId;

        public Guid SampleAreaId
        {
            get { return sampleAreaId; }
            set
            {
                sampleAreaId = value;
                OnPropertyChanged();
            }
        }

        public int FiducialId
        {
            get { return fiducialId; }
            set
            {
                fiducialId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The backing delegate is excluded from binary serialization so subscribers are not
        /// serialized with the data.
        /// </summary>
        [field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
