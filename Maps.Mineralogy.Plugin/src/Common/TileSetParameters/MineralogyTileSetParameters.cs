using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Maps.Mineralogy.Plugin.Common.Enums;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters
{
    /// <summary>
    /// Class that represents a single set of parameter settings for mineralogy acquisition and processing.
    /// This class implements INotifyPropertyChanged interface in order to support attaching change handlers to run
    /// when a parameter changes but provide lazy evaluation (only perform this logic after all this parameters of interest
    /// are be changed).
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    [KnownType(typeof(MineralogyAcquisitionParameters))]
    [KnownType(typeof(BSESearchRange))]
    [KnownType(typeof(BSESearchParameters))]
    [KnownType(typeof(MineralogyProcessingParameters))]
    [KnownType(typeof(MineralogyReportingParameters))]
    public class MineralogyTileSetParameters : BaseSerializedMineralogyParameter,
        IMineralogyTileSetParameters
    {
        /// <summary>
        /// Root of the tree; edits at any depth are relayed up through OnChildParameterChanged.
        /// </summary>
        [DataMember]
        private bool performEDSAcquisition;
        [DataMember]
        private string relativePathToBseChannelPyramid;
        [DataMember]
        private IMineralogyAcquisitionParameters acquisitionParameters;
        [DataMember]
        private IMineralogyProcessingParameters processingParameters;
        [DataMember]
        private IMineralogyReportingParameters reportingParameters;

        /// <summary>
        /// bool for whether or not EDS should be run (used to toggle "view" mode)
        /// </summary>
        public bool PerformEDSAcquisition
        {
            get { return performEDSAcquisition; }
            set
            {
                // The notice below is raised even when the value is unchanged, so listeners also
                // hear repeated sets.
                if (performEDSAcquisition != value)
                {
                    performEDSAcquisition = value;
                }
                OnPropertyChanged("PerformEDSAcquisition");
            }
        }

        /// <summary>
        /// Path to bse pyramid used when BSE pyramid loaded alongside EDS pyramid (i.e. was part of same sequence) 
        /// </summary>
        public string RelativePathToBseChannelPyramid
        {
            get { return relativePathToBseChannelPyramid; }
            set
            {
                // As with the EDS flag, the change notice fires on every set, changed or not.
                if (relativePathToBseChannelPyramid != value)
                {
                    relativePathToBseChannelPyramid= value;
                }
                OnPropertyChanged("RelativePathToBseChannelPyramid");
            }
        }
        
        /// <summary>
        /// Mineralogy specific acquisition parameters
        /// </summary>
        public IMineralogyAcquisitionParameters AcquisitionParameters => acquisitionParameters;

        /// <summary>
        /// Mineralogy specific processing parameters
        /// </summary>
        public IMineralogyProcessingParameters ProcessingParameters => processingParameters;

        /// <summary>
        /// Mineralogy specific report generation parameters
        /// </summary>
        public IMineralogyReportingParameters ReportingParameters => reportingParameters;

        public MineralogyTileSetParameters()
        {
            Clear();
            AttachToChildParameterChangeEvents();
        }
        
        public void CopyFrom(IMineralogyTileSetParameters otherParameters)
        {
            // Each child copies into its existing instance, so subscriptions on the children stay
            // valid.
            acquisitionParameters.CopyFrom(otherParameters.AcquisitionParameters);
            processingParameters.CopyFrom(otherParameters.ProcessingParameters);
            reportingParameters.CopyFrom(otherParameters.ReportingParameters);
            PerformEDSAcquisition = otherParameters.PerformEDSAcquisition;
            // The pyramid path is never copied; a copy always starts with an empty path.
            RelativePathToBseChannelPyramid = string.Empty;
        }

        private void Clear()
        {
            // Runs before the children exist; only this object's own notice is raised.
            PerformEDSAcquisition = false;
            
            acquisitionParameters = new MineralogyAcquisitionParameters();
            processingParameters = new MineralogyProcessingParameters();
            reportingParameters = new MineralogyReportingParameters();
        }

        #region deserialization

        /// <summary>
        /// on deserialization ensure overrides still run
        /// </summary>
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            if (acquisitionParameters == null)
            {
                acquisitionParameters = new MineralogyAcquisitionParameters();
            }

            if (processingParameters == null)
            {
                processingParameters = new MineralogyProcessingParameters();
            }

            if (reportingParameters == null)
            {
                reportingParameters = new MineralogyReportingParameters();
            }

            // Handlers are not stored with the data, so the children are subscribed again after
            // loading.
            AttachToChildParameterChangeEvents();
        }
        #endregion deserialization

        protected override Dictionary<Type, string> GetChildParameterTypeToNameMapping()
        {
            return new Dictionary<Type, string>
            {
                {typeof(MineralogyAcquisitionParameters), nameof(AcquisitionParameters)},
                {typeof(MineralogyProcessingParameters), nameof(ProcessingParameters)},
                {typeof(MineralogyReportingParameters), nameof(ReportingParameters)}
            };
        }

        protected override void AttachToChildParameterChangeEvents()
        {
            acquisitionParameters.PropertyChanged += OnChildParameterChanged;
            processingParameters.PropertyChanged += OnChildParameterChanged;
            reportingParameters.PropertyChanged += OnChildParameterChanged;
        }
  }
}
