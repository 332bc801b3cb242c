using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters
{
    /// <summary>
    /// Serializable container for a bse search region.
    /// This class implements INotifyPropertyChanged interface in order to support attaching change handlers to run
    /// when a parameter changes but provide lazy evaluation (only perform this logic after all this parameters of interest
    /// are be changed).
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class BSESearchRange : NoChildParameterSerializedMineralogyParameter, IBSESearchRange
    {
        /// <summary>
        /// One named brightness window; child threshold changes are re-raised as dotted names such
        /// as "LowerThreshold.RawValue".
        /// </summary>
        [DataMember]
        private string name;
        [DataMember]
        private BSEThresholdValue lowerThreshold;
        [DataMember]
        private BSEThresholdValue upperThreshold;

        /// <summary>
        /// name of the particle type
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// bse search lower threshold value
        /// </summary>
        public IBSEThresholdValue LowerThreshold => lowerThreshold;

        /// <summary>
        /// bse search upper threshold value
        /// </summary>
        public IBSEThresholdValue UpperThreshold => upperThreshold;

        public BSESearchRange()
        {
            // Defaults run before attaching, since attaching needs both thresholds to exist.
            SetDefaultsIfNotSet();
            AttachEvents();
        }

        /// <summary>
        /// constructor for instantiating with properties specified
        /// </summary>
        /// <param name="lowerThresholdRawValue"></param>
        /// <param name="upperThresholdRawValue"></param>
        /// <param name="searchRangeName"></param>
        public BSESearchRange(double lowerThresholdRawValue, double upperThresholdRawValue, string searchRangeName)
        {
            // Equal bounds are allowed; only lower above upper is refused. The check is on the raw
            // inputs, so 1.5 and 2.0 both pass and then both clamp to 1.0.
            if (lowerThresholdRawValue > upperThresholdRawValue)
            {
                throw new ArgumentException("lower threshold value must be lower than upper threshold value");
            }

            // The object initializer goes through the RawValue setter, so out-of-range inputs are
            // clamped to 0.0..1.0.
            lowerThreshold = new BSEThresholdValue{ RawValue = lowerThresholdRawValue };
            upperThreshold = new BSEThresholdValue { RawValue = upperThresholdRawValue };
            name = searchRangeName;
            AttachEvents();
        }
        
        #region deserialization

        /// <summary>
        /// on deserialize, make sure all child parameters are instantiated and fron event sources
        /// </summary>
        /// <param name="context"></param>
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            // Missing thresholds in saved data fall back to the full range 0.0 to 1.0.
            SetDefaultsIfNotSet();
            AttachEvents();
        }

        private void SetDefaultsIfNotSet()
        {
            if (lowerThreshold == null)
            {
                lowerThreshold = new BSEThresholdValue { RawValue = 0.0 };
            }
            if (upperThreshold == null)
            {
                upperThreshold = new BSEThresholdValue { RawValue = 1.0 };
            }
        }
        #endregion deserialization

        /// <summary>
        /// attach events to child parameter changes so that this object can notify users of changes to this object + its child objects
        /// </summary>
        private void AttachEvents()
        {
            lowerThreshold.PropertyChanged += OnThresholdParamChanged;
            upperThreshold.PropertyChanged += OnThresholdParamChanged;
        }

        /// <summary>
        /// take in child parameter changed and re-assign as a change to this object.
        /// </summary>
        private void OnThresholdParamChanged(object sender, PropertyChangedEventArgs e)
        {
            // Both checks run on their own, so a threshold object shared by both bounds would
            // raise two notices.
            if (sender == lowerThreshold)
            {
                OnPropertyChanged("LowerThreshold." + e.PropertyName);
            }
            if (sender == upperThreshold)
            {
                OnPropertyChanged("UpperThreshold." + e.PropertyName);
            }
        }
    }
}
