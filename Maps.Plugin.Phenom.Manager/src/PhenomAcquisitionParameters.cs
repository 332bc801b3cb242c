/*
 * Holds a set of scan and imaging settings in the property store of SerializablePropertiesBase and
 * serializes it with DataContract. The settings are resolution, detector, frame count, HDR, beam
 * values, vacuum, focus, EDS and the auto-function lists. The constructor creates the nested
 * objects and then subscribes to their change events. Params_PropertyChanged and a type-to-name
 * map re-raise those events as change notifications of this object. CopyFrom duplicates another
 * parameter set, and CopyToScanParams and CopyFromScanParams translate a subset of the values to
 * and from a PhenomWorld.Net ScanParams.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugin.Phenom.Manager.Acq_parameters;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// IsReference keeps shared object references intact when serialized, and the KnownType list
    /// names the concrete types the serializer must accept behind interface- and list-typed
    /// members.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ScanResolution))]
    [KnownType(typeof(DetectorMode))]
    [KnownType(typeof(SelectedTileList))]
    [KnownType(typeof(List<ISelectedTileList>))]
    [KnownType(typeof(List<AutoFunctionSettings>))]
    [KnownType(typeof(AutoFunctionSettings))]
    [KnownType(typeof(FocusSettings))]
    [KnownType(typeof(EdsParameters))]
    [KnownType(typeof(Vacuum))]
    public class PhenomAcquisitionParameters : SerializablePropertiesBase, IPhenomAcquisitionParameters
    {
        public PhenomAcquisitionParameters()
        {
            // AttachEvents dereferences FocusSettings, EdsParameters and AutoFunctionsSettings, so
            // Clear must first give them instances.
            Clear();
            AttachEvents();
        }

        public ScanResolution Resolution
        {
            get { return Get<ScanResolution>(); }
            set { Set(value); }
        }

        public int FrameCount
        {
            get { return Get<int>(); }
            set { Set(value); }
        }

        public DetectorMode Detector
        {
            get { return Get<DetectorMode>(); }
            set { Set(value); }
        }

        public bool Hdr
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public double Hfw
        {
            get { return Get<double>(); }
            set { Set(value); }
        }

        public double HighVoltage
        {
            get { return Get<double>(); }
            set { Set(value); }
        }

        public double SpotSize
        {
            get { return Get<double>(); }
            set { Set(value); }
        }

        public double Contrast
        {
            get { return Get<double>(); }
            set { Set(value); }
        }

        public double Brightness
        {
            get { return Get<double>(); }
            set { Set(value); }
        }

        public Vacuum Vacuum
        {
            get { return Get<Vacuum>(); }
            set { Set(value); }
        }

        public IFocusSettings FocusSettings
        {
            get { return Get<IFocusSettings>(); }
            set { Set(value); }
        }

        public IEdsParameters EdsParameters
        {
            get { return Get<IEdsParameters>(); }
            set { Set(value); }
        }

        public IList<AutoFunctionSettings> AutoFunctionsSettings
        {
            get { return Get<IList<AutoFunctionSettings>>(); }
            set { Set(value); }
        }

        public IList<ISelectedTileList> AutoFunctionSelectedTileLists
        {
            get { return Get<IList<ISelectedTileList>>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Only the four nested members are replaced; scalar values such as Resolution or Hfw keep
        /// whatever they held. Event handlers for the new objects are attached separately by
        /// AttachEvents.
        /// </summary>
        public void Clear()
        {
            AutoFunctionsSettings = new List<AutoFunctionSettings>();
            AutoFunctionSelectedTileLists = new List<ISelectedTileList>();
            FocusSettings = new FocusSettings();
            EdsParameters = new EdsParameters();

        }

        public void CopyFrom(IAcquisitionParameters acquisitionParameters)
        {
            CopyFrom(acquisitionParameters, AcquisitionParameterCopyOptions.Default);
        }

        /// <summary>
        /// Does nothing unless the argument implements IPhenomAcquisitionParameters. Scalars are
        /// assigned through the setters, while focus and EDS values are copied into this instance's
        /// existing objects.
        /// </summary>
        public void CopyFrom(IAcquisitionParameters acquisitionParameters, AcquisitionParameterCopyOptions options)
        {
            var other = acquisitionParameters as IPhenomAcquisitionParameters;
            if (other != null)
            {
                Resolution = other.Resolution;
                Detector = other.Detector;
                FrameCount = other.FrameCount;
                Hdr = other.Hdr;
                Hfw = other.Hfw;
                HighVoltage = other.HighVoltage;
                SpotSize = other.SpotSize;
                Contrast = other.Contrast;
                Brightness = other.Brightness;
                Vacuum = other.Vacuum;
                // Copying into the existing object, rather than replacing it, keeps the handler
                // that AttachEvents subscribed.
                if (!options.IgnoreFocus)
                {
                    FocusSettings.CopyFrom(other.FocusSettings);
                }

                EdsParameters.CopyFrom(other.EdsParameters);
                // Rebuilds both lists from the other instance, so items of the source are never
                // shared with this one.
                this.CopyListsFrom(other);
            }
        }

        public void ResetAcquisition()
        {
        }

        /// <summary>
        /// Adding to the list does not pass through Set, so the change is announced explicitly;
        /// tile lists are not subscribed for their own changes.
        /// </summary>
        public void AddAutoFunctionSelectedTileList(ISelectedTileList tileList)
        {
            AutoFunctionSelectedTileLists.Add(tileList);
            OnPropertyChanged("AutoFunctionSelectedTileLists");
        }

        public void AddAutoFunctionSetting(AutoFunctionSettings newAutoFunctionSettings)
        {
            // Subscribing lets later edits inside the setting surface as AutoFunctionsSettings
            // notifications; the add itself raises none.
            newAutoFunctionSettings.PropertyChanged += Params_PropertyChanged;
            AutoFunctionsSettings.Add(newAutoFunctionSettings);
        }

        /// <summary>
        /// Mutates and returns the same ScanParams, touching only size, frame count, HDR and
        /// optionally the detector. For example, a 1024 by 768 resolution becomes Size(1024, 768).
        /// The detector enum is cast by its numeric value.
        /// </summary>
        public ScanParams CopyToScanParams(ScanParams scanParams, bool applyDetector)
        {
            scanParams.Size = new Size(Resolution.Width, Resolution.Height);
            scanParams.FrameCount = FrameCount;
            scanParams.Hdr = Hdr;
            if (applyDetector)
            {
                scanParams.Detector = (PhenomWorld.Net.DetectorMode)Detector;
            }                

            return scanParams;
        }

        public void CopyFromScanParams(ScanParams scanParams)
        {
            // Unlike CopyToScanParams, the detector is always taken over here.
            Resolution = new ScanResolution(scanParams.Size.Width, scanParams.Size.Height);
            Detector = (DetectorMode)scanParams.Detector;
            FrameCount = scanParams.FrameCount;
            Hdr = scanParams.Hdr;
        }

        public string GetParametersLog()
        {
            return FlushParametersLog("");
        }

        /// <summary>
        /// DataContractSerializer does not run the constructor, so handlers must be reattached
        /// here. EdsParameters is created when the serialized data carried none, because
        /// AttachEvents would otherwise fail on null.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            if (EdsParameters == null)
            {
                EdsParameters = new EdsParameters();
            }
            AttachEvents();
        }

        /// <summary>
        /// Matched against the exact runtime type of the sender, so a subclass of these types finds
        /// no entry.
        /// </summary>
        private readonly static Dictionary<Type, string> nameOfProperty = new Dictionary<Type, string>()
        {
            {typeof(FocusSettings), "FocusSettings"},
            {typeof(SelectedTileList), "AutoFunctionSelectedTileLists"},
            {typeof(EdsParameters), "EdsParameters"},
            {typeof(AutoFunctionSettings), "AutoFunctionsSettings"}
        };

        private void AttachEvents()
        {
            FocusSettings.PropertyChanged += Params_PropertyChanged;
            EdsParameters.PropertyChanged += Params_PropertyChanged;
            foreach (var autoFunctionSettings in AutoFunctionsSettings)
            {
                autoFunctionSettings.PropertyChanged += Params_PropertyChanged;
            }
        }

        private void CopyListsFrom(IPhenomAcquisitionParameters other)
        {
            // Unsubscribing the outgoing items stops discarded objects from still raising
            // notifications on this instance.
            foreach (var oldItem in this.AutoFunctionsSettings)
            {
                oldItem.PropertyChanged -= Params_PropertyChanged;
            }
            this.AutoFunctionsSettings = new List<AutoFunctionSettings>();
            this.AutoFunctionSelectedTileLists = new List<ISelectedTileList>();
            foreach (var item in other.AutoFunctionsSettings)
            {
                // Going through AddAutoFunctionSetting subscribes each clone.
                this.AddAutoFunctionSetting(item.Clone());
            }
            foreach (var tileList in other.AutoFunctionSelectedTileLists)
            {
                // Each tile list is copied into a new SelectedTileList, whatever concrete type the
                // source item has.
                var newTileList = new SelectedTileList();
                newTileList.CopyFrom(tileList);
                this.AutoFunctionSelectedTileLists.Add(newTileList);
            }
        }

        /// <summary>
        /// For a mapped sender, a change named P on an EdsParameters raises "EdsParameters.P" and
        /// then "EdsParameters". Senders of unmapped types have their property name forwarded
        /// unchanged.
        /// </summary>
        private void Params_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Type type = sender.GetType();

            if (nameOfProperty.ContainsKey(type))
            {
                OnPropertyChanged(nameOfProperty[type] + "." + e.PropertyName);
                OnPropertyChanged(nameOfProperty[type]);
            }
            else
            {
                OnPropertyChanged(e.PropertyName);
            }
        }
    }
}
