using System;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters
{
    /// <summary>
    /// Class that represents Mineralogy acquisition specific configuration.
    /// This class implements INotifyPropertyChanged interface in order to support attaching change handlers to run
    /// when a parameter changes but provide lazy evaluation (only perform this logic after all this parameters of interest
    /// are be changed).
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class MineralogyAcquisitionParameters : NoChildParameterSerializedMineralogyParameter, IMineralogyAcquisitionParameters
    {
        /// <summary>
        /// Plain values with no children; defaults are 10 µm spacing and 8 ms dwell.
        /// </summary>
        [DataMember]
        private double xRaySpacingInUm;

        [DataMember]
        private double edsDwellInMs;

        public double XRaySpacingInUm
        {
            get { return xRaySpacingInUm; }
            set
            {
                if (xRaySpacingInUm != value)
                {
                    xRaySpacingInUm = value;
                    OnPropertyChanged("XRaySpacingInUm");
                }
            }
        }

        public double EDSDwellInMs
        {
            get { return edsDwellInMs; }
            set
            {
                if (edsDwellInMs != value)
                {
                    edsDwellInMs = value;
                    OnPropertyChanged("EDSDwellInMs");
                }
            }
        }

        public MineralogyAcquisitionParameters()
        {
            Clear();
        }
        
        public void CopyFrom(IMineralogyAcquisitionParameters otherParameters)
        {
            // Copying through the properties raises a change for each value that differs.
            XRaySpacingInUm = otherParameters.XRaySpacingInUm;
            EDSDwellInMs = otherParameters.EDSDwellInMs;
        }

        private void Clear()
        {
            // Writing the fields directly sets the defaults without raising change events during
            // construction.
            edsDwellInMs = 8;
            xRaySpacingInUm = 10;
        }
    }
}
