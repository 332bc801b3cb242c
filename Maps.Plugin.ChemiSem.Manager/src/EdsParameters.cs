/*
 * Defines two serializable parameter sets for EDS work: acquisition settings in EdsParameters and
 * analysis settings in EdsAnalysisParameters. Both store every property through the inherited
 * Get/Set. EdsParameters holds one analysis instance and subscribes to its PropertyChanged, so any
 * analysis change is re-raised as its own notification. Each class sets defaults in its
 * constructor and copies values from another instance in CopyFrom. Each also has an OnDeserialized
 * hook, because data-contract deserialization does not run constructors.
 */
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Media;

namespace Maps.Plugin.ChemiSem.Manager
{
    /// <summary>
    /// IsReference keeps object identity, so an instance referenced twice in the graph is written
    /// once and comes back as one shared object. The KnownType entries name the concrete types the
    /// serializer must resolve.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ScanResolution))]
    [KnownType(typeof(List<int>))]
    [KnownType(typeof(System.Collections.Generic.Dictionary<int, Color>))]
    [KnownType(typeof(QuantMapsType))]
    [KnownType(typeof(SegmentationType))]
    public class EdsAnalysisParameters : SerializablePropertiesBase, IEdsAnalysisParameters
    {
        public ScanResolution? MapResolution
        {
            get => Get<ScanResolution?>();
            set => Set(value);
        }

        /// <summary>
        /// The constructor and CopyFrom always assign a new List&lt;int&gt;, matching the type the
        /// getter reads back.
        /// </summary>
        public IList<int> Elements
        {
            get => Get<List<int>>();
            set => Set(value);
        }

        public IDictionary<int, Color> ElementColors
        {
            get => Get<Dictionary<int, Color>>();
            set => Set(value);
        }

        public bool ProcessCountMap
        {
            get => Get<bool>();
            set => Set(value);
        }

        public bool ProcessQuantMap
        {
            get => Get<bool>();
            set => Set(value);
        }

        public bool ProcessPhaseMap
        {
            get => Get<bool>();
            set => Set(value);
        }

        public int CountMapBinning
        {
            get => Get<int>();
            set => Set(value);
        }

        public QuantMapsType QuantMapsType
        {
            get => Get<QuantMapsType>();
            set => Set(value);
        }

        public SegmentationType SegmentationType
        {
            get => Get<SegmentationType>();
            set => Set(value);
        }

        public bool StoreEdsData
        {
            get => Get<bool>();
            set => Set(value);
        }

        public bool NormalizeMaps
        {
            get => Get<bool>();
            set => Set(value);
        }

        /// <summary>
        /// MapResolution is not set here, so it starts unset until a caller assigns it or CopyFrom
        /// copies it.
        /// </summary>
        public EdsAnalysisParameters()
        {
            Elements = new List<int>();
            ElementColors = new Dictionary<int, Color>();
            ProcessCountMap = true;
            ProcessQuantMap = true;
            ProcessPhaseMap = false;
            StoreEdsData = true;
            QuantMapsType = QuantMapsType.WeightPercentage;
            SegmentationType = SegmentationType.ObjectBased;
            NormalizeMaps = true;
            // A binning of 1 is the starting value for count maps.
            CountMapBinning = 1;
        }

        public void CopyFrom(IEdsAnalysisParameters otherEdsParameters)
        {
            // The source's value is copied as is, so a null resolution in the source clears this
            // one.
            MapResolution = otherEdsParameters.MapResolution;
            // ToList and ToDictionary build new collections, so later edits to either instance's
            // elements or colours do not reach the other. Color is a struct, so the entries are
            // copied too.
            Elements = otherEdsParameters.Elements.ToList();
            ElementColors = otherEdsParameters.ElementColors.ToDictionary(kv => kv.Key, kv => kv.Value);
            ProcessCountMap = otherEdsParameters.ProcessCountMap;
            ProcessQuantMap = otherEdsParameters.ProcessQuantMap;
            ProcessPhaseMap = otherEdsParameters.ProcessPhaseMap;
            CountMapBinning = otherEdsParameters.CountMapBinning;
            StoreEdsData = otherEdsParameters.StoreEdsData;
            QuantMapsType = otherEdsParameters.QuantMapsType;
            SegmentationType = otherEdsParameters.SegmentationType;
            NormalizeMaps = otherEdsParameters.NormalizeMaps;
        }

        public string GetParametersLog()
        {
            return FlushParametersLog("");
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // The constructor did not run during deserialization, so if no colours were restored
            // this replaces null with an empty dictionary and callers can skip null checks.
            if (ElementColors == null)
            {
                ElementColors = new Dictionary<int, Color>();
            }
        }
    }

    /// <summary>
    /// EdsAnalysisParameters is listed because the properties are typed as the interface and the
    /// serializer needs the concrete class.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ScanResolution))]
    [KnownType(typeof(List<int>))]
    [KnownType(typeof(EdsAnalysisParameters))]
    public class EdsParameters : SerializablePropertiesBase, IEdsParameters
    {
        public bool PerformEdsAcquisition
        {
            get => Get<bool>();
            set => Set(value);
        }

        public bool CombineWithBseAcquisition
        {
            get => Get<bool>();
            set => Set(value);
        }

        public ScanResolution? ScanResolution
        {
            get => Get<ScanResolution?>();
            set => Set(value);
        }

        public double DwellTimeInSeconds
        {
            get => Get<double>();
            set => Set(value);
        }

        public uint NumberOfFrames
        {
            get => Get<uint>();
            set => Set(value);
        }

        public IEdsAnalysisParameters EdsAnalysisParameters
        {
            // The setter is private so only the constructor assigns it, which keeps the
            // PropertyChanged subscription attached to the instance actually held.
            get => Get<EdsAnalysisParameters>();
            private set => Set(value);
        }

        /// <summary>
        /// This holds a separate analysis set that starts null and has no change subscription, so
        /// its edits raise nothing through this object.
        /// </summary>
        public IEdsAnalysisParameters EdsAnalysisParametersProcessed
        {
            get => Get<EdsAnalysisParameters>();
            set => Set(value);
        }

        public bool EdsProcessingCompleted
        {
            get => Get<bool>();
            set => Set(value);
        }

        public int ProcessedTiles
        {
            get => Get<int>();
            set => Set(value);
        }

        public EdsParameters() : this(new EdsAnalysisParameters())
        {
        }

        /// <summary>
        /// The argument must be non-null, since its event is subscribed below. It is held, not
        /// copied, so later changes made through the caller's reference are seen here.
        /// </summary>
        public EdsParameters(IEdsAnalysisParameters edsAnalysisParameters)
        {
            PerformEdsAcquisition = false;
            CombineWithBseAcquisition = true;
            DwellTimeInSeconds = 1E-6;
            NumberOfFrames = 1;
            EdsAnalysisParameters = edsAnalysisParameters;
            EdsAnalysisParametersProcessed = null;
            EdsProcessingCompleted = false;
            EdsAnalysisParameters.PropertyChanged += OnAnalysisParametersChanged;
        }

        public void CopyFrom(IEdsParameters otherEdsParameters)
        {
            PerformEdsAcquisition = otherEdsParameters.PerformEdsAcquisition;
            CombineWithBseAcquisition = otherEdsParameters.CombineWithBseAcquisition;
            DwellTimeInSeconds = otherEdsParameters.DwellTimeInSeconds;
            ScanResolution = otherEdsParameters.ScanResolution;
            NumberOfFrames = otherEdsParameters.NumberOfFrames;

            // This copies into the existing analysis instance instead of replacing it, so the
            // subscription stays valid. The processed set, the completion flag and the tile count
            // are not copied.
            EdsAnalysisParameters.CopyFrom(otherEdsParameters.EdsAnalysisParameters);
        }

        public string GetParametersLog()
        {
            return FlushParametersLog("");
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // This reattaches the handler lost in deserialization, since the constructor's
            // subscription does not run.
            EdsAnalysisParameters.PropertyChanged += OnAnalysisParametersChanged;
        }

        /// <summary>
        /// This raises two notifications. For example, changing Elements on the analysis set raises
        /// "EdsAnalysisParameters" and then "Elements" on this object.
        /// </summary>
        private void OnAnalysisParametersChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(EdsAnalysisParameters));
            OnPropertyChanged(e.PropertyName);
        }
    }
}
