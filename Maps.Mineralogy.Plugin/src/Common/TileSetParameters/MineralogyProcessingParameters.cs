/*
 * Holds the settings used during particle segmentation: search-range parameters, a background
 * threshold, filter sizes, an acquisition pixel threshold, render elements and a segmentation
 * settings name. The constructor fills defaults through Clear and then subscribes to the two child
 * objects, the background threshold and the search parameters, so their changes are forwarded
 * through OnChildParameterChanged. Deserialization replaces null children and subscribes again.
 * CopyFrom pulls values from another instance through the property setters. It also gives this
 * object its own new background threshold instead of sharing the source's.
 * GetChildParameterTypeToNameMapping pairs each child type with the property it is exposed under.
 */
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Maps.Mineralogy.Plugin.Common.Enums;
using Maps.Mineralogy.Plugin.Services;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters
{
    /// <summary>
    /// Class for holding processing specific parameters that are used during particle segmentation
    /// </summary>
    [KnownType(typeof(List<Element>))]
    [KnownType(typeof(BSESearchParameters))]
    [KnownType(typeof(BSEThresholdValue))]
    [DataContract(IsReference = true)]
    [Serializable]
    public class MineralogyProcessingParameters : BaseSerializedMineralogyParameter, IMineralogyProcessingParameters
    {
        /// <summary>
        /// Created in Clear or OnDeserialized and never replaced afterwards, so the subscription
        /// made to it stays attached; CopyFrom copies into this object instead of swapping it.
        /// </summary>
        [DataMember]
        private IBSESearchParameters bseSearchParameters;
        [DataMember]
        private string nanominRecipe;
        [DataMember]
        private ScanningStrategy scanningStrategy;
        [DataMember]
        private double minimumGrainSizeInUm;
        /// <summary>
        /// Each public constant here is the value Clear assigns to the matching field, so new
        /// instances start with these defaults.
        /// </summary>
        public const bool DefaultParticleAcquisitionThresholdEnabled = false;
        [DataMember]
        private bool particleAcquisitionThresholdEnabled;
        /// <summary>
        /// Default minimum pixel count for grains, applied when a new instance is built.
        /// </summary>
        public const int DefaultParticleAcquisitionThreshold = 5000;
        [DataMember]
        private int particleAcquisitionThreshold;
        public const SizeMetric DefaultSizeMetric = SizeMetric.None;
        [DataMember]
        private SizeMetric sizeMetric;
        public const bool DefaultIsMinFilterSizeEnabled = true;
        [DataMember]
        private bool isMinFilterSizeEnabled;
        /// <summary>
        /// Default lower size filter of 1 micron, enabled by default through the constant above.
        /// </summary>
        public const double DefaultMinFilterSizeInUm = 1;
        [DataMember]
        private double minFilterSizeInUm;

        public const bool DefaultIsMaxFilterSizeEnabled = true;
        [DataMember]
        private bool isMaxFilterSizeEnabled;
        /// <summary>
        /// Default upper size filter of 1000 microns, enabled by default through the constant
        /// above.
        /// </summary>
        public const double DefaultMaxFilterSizeInUm = 1000;
        [DataMember]
        private double maxFilterSizeInUm;
        /// <summary>
        /// Clear, OnDeserialized and CopyFrom each fill this with a BSEThresholdValue, and CopyFrom
        /// may replace the object, so the handler must move with it.
        /// </summary>
        [DataMember]
        private IBSEThresholdValue backgroundThreshold;
        /// <summary>
        /// Compared by reference in its setter, so changes made inside the same list raise no
        /// notice.
        /// </summary>
        [DataMember]
        private List<Element> renderElements;
        [DataMember]
        private bool skipEdgeParticles;
        [DataMember]
        private string segmentationSettingsName;

        /// <summary>
        /// get the bse search ranges
        /// </summary>
        public IBSESearchParameters BSESearchParameters => bseSearchParameters;

        /// <summary>
        /// absolute path to the nanomin recipe used
        /// </summary>
        public string NanominRecipe
        {
            get { return nanominRecipe; }
            set
            {
                // Each setter in this class compares before assigning, so writing the value
                // already held raises no change notice.
                if (nanominRecipe != value)
                {
                    nanominRecipe = value;
                    OnPropertyChanged("NanominRecipe");
                }
            }
        }

        /// <summary>
        /// scanning strategy type
        /// </summary>
        public ScanningStrategy ScanningStrategy
        {
            get
            {
                return scanningStrategy; 
            }
            set
            {
                if (scanningStrategy != value)
                {
                    scanningStrategy = value;
                    OnPropertyChanged("ScanningStrategy");
                }
            }
        }

        /// <summary>
        /// minimum grain size in microns that is acquired during acquisition phase
        /// </summary>
        public double MinimumGrainSizeInUm
        {
            get { return minimumGrainSizeInUm; }
            set
            {
                if(minimumGrainSizeInUm != value)
                {
                    minimumGrainSizeInUm = value;
                    OnPropertyChanged("MinimumGrainSizeInUm");
                }
            }
        }

        /// <summary>
        /// flag indicating whether or not a grain pixel count threshold should be used during data acquisition
        /// </summary>
        public bool ParticleAcquisitionThresholdEnabled
        {
            get { return particleAcquisitionThresholdEnabled; }
            set
            {
                if (particleAcquisitionThresholdEnabled != value)
                {
                    particleAcquisitionThresholdEnabled = value;
                    OnPropertyChanged("ParticleAcquisitionThresholdEnabled");
                }
            }
        }

        /// <summary>
        /// minimum pixel threshold for grains during data acquisition
        /// </summary>
        public int ParticleAcquisitionThreshold
        {
            get { return particleAcquisitionThreshold; }
            set
            {
                if (particleAcquisitionThreshold != value)
                {
                    particleAcquisitionThreshold = value;
                    OnPropertyChanged("ParticleAcquisitionThreshold");
                }
            }
        }

        /// <summary>
        /// size metric to use during segmentation. None, 2D or 3D.
        /// </summary>
        public SizeMetric SizeMetric
        {
            get { return sizeMetric; }
            set
            {
                if (sizeMetric != value)
                {
                    sizeMetric = value;
                    OnPropertyChanged("SizeMetric");
                }
            }
        }

        /// <summary>
        /// whether or not to use the minimum filter size
        /// </summary>
        public bool IsMinFilterSizeEnabled
        {
            get { return isMinFilterSizeEnabled; }
            set
            {
                if(isMinFilterSizeEnabled != value)
                {
                    isMinFilterSizeEnabled = value;
                    OnPropertyChanged("IsMinFilterSizeEnabled");
                }
            }
        }

        /// <summary>
        /// get the minimum filter size in microns
        /// </summary>
        public double MinFilterSizeInUm
        {
            get { return minFilterSizeInUm; }
            set
            {
                if(minFilterSizeInUm != value)
                {
                    minFilterSizeInUm = value;
                    OnPropertyChanged("MinFilterSizeInUm");
                }
            }
        }

        /// <summary>
        /// whether or not to use the maximum filter size
        /// </summary>
        public bool IsMaxFilterSizeEnabled
        {
            get { return isMaxFilterSizeEnabled; }
            set
            {
                if(isMaxFilterSizeEnabled != value)
                {
                    isMaxFilterSizeEnabled = value;
                    OnPropertyChanged("IsMaxFilterSizeEnabled");
                }
            }
        }

        /// <summary>
        /// get the maximum filter size in microns
        /// </summary>
        public double MaxFilterSizeInUm
        {
            get { return maxFilterSizeInUm; }
            set
            {
                if(maxFilterSizeInUm != value)
                {
                    maxFilterSizeInUm = value;
                    OnPropertyChanged("MaxFilterSizeInUm");
                }
            }
        }

        /// <summary>
        /// bse background threshold wrapped in additional object to allow for change events to be fired appropriately...
        /// </summary>
        public IBSEThresholdValue BackgroundThreshold => backgroundThreshold;

        /// <summary>
        /// colors to use when rendering each element to rgb values (prevents consistency issues when interacting w/ mineral lib)
        /// </summary>
        public List<Element> RenderElements
        {
            get { return renderElements; }
            set
            {
                // This is a reference comparison: a different list with the same elements still
                // counts as a change.
                if (renderElements != value)
                {
                    renderElements = value;
                    OnPropertyChanged("RenderElements");
                }
            }
        }

        /// <summary>
        /// flag for enabling skipping edge particles in segmentation/acquisition steps
        /// </summary>
        public bool SkipEdgeParticles
        {
            get { return skipEdgeParticles; }
            set
            {
                if (skipEdgeParticles != value)
                {
                    skipEdgeParticles = value;
                    OnPropertyChanged("SkipEdgeParticles");
                }
            }
        }

        /// <summary>
        /// segmentation algorithm settings
        /// </summary>
        public string SegmentationSettingsName
        {
            get { return segmentationSettingsName; }
            set
            {
                if (segmentationSettingsName != value)
                {
                    segmentationSettingsName = value;
                    OnPropertyChanged("SegmentationSettingsName");
                }
            }
        }

        /// <summary>
        /// Clear must run first, because AttachToChildParameterChangeEvents dereferences both child
        /// objects and would throw on null fields.
        /// </summary>
        public MineralogyProcessingParameters()
        {
            Clear();
            AttachToChildParameterChangeEvents();

        }
        
        public void CopyFrom(IMineralogyProcessingParameters otherParameters)
        {
            // The search parameters are copied into the existing object, whose ranges are
            // replaced by copies of the source's.
            bseSearchParameters.CopyFrom(otherParameters.BSESearchParameters);
            // Values are assigned through the properties, so each changed value raises a change notice.
            NanominRecipe = otherParameters.NanominRecipe;
            ScanningStrategy = otherParameters.ScanningStrategy;
            MinimumGrainSizeInUm = otherParameters.MinimumGrainSizeInUm;
            ParticleAcquisitionThresholdEnabled = otherParameters.ParticleAcquisitionThresholdEnabled;
            ParticleAcquisitionThreshold = otherParameters.ParticleAcquisitionThreshold;
            SizeMetric = otherParameters.SizeMetric;
            IsMinFilterSizeEnabled = otherParameters.IsMinFilterSizeEnabled;
            MinFilterSizeInUm = otherParameters.MinFilterSizeInUm;
            IsMaxFilterSizeEnabled = otherParameters.IsMaxFilterSizeEnabled;
            MaxFilterSizeInUm = otherParameters.MaxFilterSizeInUm;
            // ToList builds a new list, so later edits to the source list do not reach this one.
            // Because the reference always differs, a notice for RenderElements is always raised
            // here. A null source list makes ToList throw ArgumentNullException.
            RenderElements = otherParameters.RenderElements.ToList();
            SkipEdgeParticles = otherParameters.SkipEdgeParticles;
            SegmentationSettingsName = otherParameters.SegmentationSettingsName;

            // create a new instance of the objects contained within
            backgroundThreshold.PropertyChanged -= OnChildParameterChanged;
            // The raw value is set in the initializer before the handler is attached at the line
            // below, so building the copy forwards no notice. Replacing the object raises no
            // notice of its own; only later changes to the new threshold are forwarded.
            backgroundThreshold = new BSEThresholdValue
            {
                RawValue = otherParameters.BackgroundThreshold.RawValue
            };
            backgroundThreshold.PropertyChanged += OnChildParameterChanged;
        }

        /// <summary>
        /// Fields are written directly rather than through the properties, so no change notices are
        /// raised while a new instance is being built.
        /// </summary>
        private void Clear()
        {
            bseSearchParameters = new BSESearchParameters();
            nanominRecipe = string.Empty;
            scanningStrategy = ScanningStrategy.Grid;
            minimumGrainSizeInUm = 3;
            // Each instance gets a fresh 0.2 threshold object, because the default property builds
            // a new one on every read.
            backgroundThreshold = BSEThresholdValue.DefaultBackgroundThreshold;
            renderElements = new List<Element>();
            skipEdgeParticles = false;
            particleAcquisitionThresholdEnabled = DefaultParticleAcquisitionThresholdEnabled;
            particleAcquisitionThreshold = DefaultParticleAcquisitionThreshold;
            sizeMetric = DefaultSizeMetric;
            isMinFilterSizeEnabled = DefaultIsMinFilterSizeEnabled;
            minFilterSizeInUm = DefaultMinFilterSizeInUm;
            isMaxFilterSizeEnabled = DefaultIsMaxFilterSizeEnabled;
            maxFilterSizeInUm = DefaultMaxFilterSizeInUm;
            // The default name is taken from SegmentationSettingsFileHandlerService rather than a
            // constant in this class.
            segmentationSettingsName = SegmentationSettingsFileHandlerService.DefaultSettingsName;
        }

        #region deserialization

        /// <summary>
        /// on deserialization ensure overrides still run
        /// </summary>
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            // Deserialization does not run the constructor, so members absent from the data stay
            // null; each is replaced by the default Clear would have used.
            if(backgroundThreshold == null)
            {
                backgroundThreshold = BSEThresholdValue.DefaultBackgroundThreshold;
            }

            if(bseSearchParameters == null)
            {
                bseSearchParameters = new BSESearchParameters();
            }

            if(renderElements == null)
            {
                renderElements = new List<Element>();
            }

            // Event subscriptions are not part of the serialized data, so the child handlers are
            // attached again here, after the null children have been filled in.
            AttachToChildParameterChangeEvents();
        }
        #endregion deserialization
        
        #region SerializedMineralogyParameter Overrides
        /// <summary>
        /// Runs once per construction or deserialization; calling it again on the same children
        /// would subscribe the handler a second time and forward each change twice.
        /// </summary>
        protected override void AttachToChildParameterChangeEvents()
        {
            backgroundThreshold.PropertyChanged += OnChildParameterChanged;
            bseSearchParameters.PropertyChanged += OnChildParameterChanged;
        }

        /// <summary>
        /// Overrides the base mapping so a BSEThresholdValue child is paired with
        /// BackgroundThreshold and a BSESearchParameters child with BSESearchParameters.
        /// </summary>
        protected override Dictionary<Type, string> GetChildParameterTypeToNameMapping()
        {
            return new Dictionary<Type, string>
            {
                {typeof(BSEThresholdValue), nameof(BackgroundThreshold)},
                {typeof(BSESearchParameters), nameof(BSESearchParameters)}
            };
        }
        #endregion SerializedMineralogyParameter Overrides
  }
}
