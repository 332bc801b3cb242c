/*
 * Holds the plugin's user-editable settings as a data contract. Every public setter stores the new
 * value and raises Changed without comparing it to the old value, so assigning the same value
 * still notifies subscribers. Each backing field is a DataMember, so the whole set of values
 * round-trips through DataContract serialisation, while the Changed event is not part of the
 * contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    /// <summary>
    /// IsReference makes the serializer write a shared instance once and refer to it by id. The
    /// KnownType entries register the types of values that members may hold.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(BrukerScanAspectRatio))]
    [KnownType(typeof(IEnumerable<string>))]
    [KnownType(typeof(TimeSpan))]
    [Serializable]
    public class MineralogyPluginSettings : IMineralogyPluginSettings
    {
        /// <summary>
        /// These four fields have no initialisers, so on a new instance the flag is false and the
        /// collections and aspect ratio hold their type defaults.
        /// </summary>
        [DataMember] private bool logServiceInfoMessages;
        [DataMember] private List<string> nanominServiceEndpoints;
        [DataMember] private IEnumerable<string> brukerServiceHostIPs;
        [DataMember]
        private BrukerScanAspectRatio brukerScanAspectRatio;
        /// <summary>
        /// Defaults to true through the field initialiser further down.
        /// </summary>
        public bool PluginEnabled
        {
            get => pluginEnabled;
            set
            {
                pluginEnabled = value;
                OnChanged();
            }
        }
        public double DefaultAdditiveOpacity
        {
            get => defaultAdditiveOpacity;
            set
            {
                defaultAdditiveOpacity = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Changed fires only when a new list is assigned. Adding to or removing from the returned
        /// list in place raises no event.
        /// </summary>
        public List<string> NanominServiceEndpoints
        {
            get => nanominServiceEndpoints;
            set
            {
                nanominServiceEndpoints = value;
                OnChanged();
            }
        }

        public string MineralogyTileSetExportLocation
        {
            get => mineralogyTileSetExportLocation;
            set
            {
                mineralogyTileSetExportLocation = value;
                OnChanged();
            }
        }

        public string MineralogyExportStagingArea
        {
            get => mineralogyExportStagingArea;
            set
            {
                mineralogyExportStagingArea = value;
                OnChanged();
            }
        }

        public BrukerScanAspectRatio BrukerScanAspectRatio
        {
            get => brukerScanAspectRatio;
            set
            {
                brukerScanAspectRatio = value;
                OnChanged();
            }
        }

        public double MinimumGrainSizeInMicrons
        {
            get => minimumGrainSizeInMicrons;
            set
            {
                minimumGrainSizeInMicrons = value;
                OnChanged();
            }
        }

        public BrukerDetectorType BrukerDetectorType
        {
            get => brukerDetectorType;
            set
            {
                brukerDetectorType = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Defaults to 384. The setter accepts any int, including zero and negative values.
        /// </summary>
        public int XrayBatchSize
        {
            get => xrayBatchSize;
            set
            {
                xrayBatchSize = value;
                OnChanged();
            }
        }

        public bool LogServiceInfoMessages
        {
            get => logServiceInfoMessages;
            set
            {
                logServiceInfoMessages = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The getter returns exactly what was assigned. If a lazy query was assigned, it is
        /// enumerated again on each use, and changes made through the sequence raise no Changed.
        /// </summary>
        public IEnumerable<string> BrukerServiceHostIPs
        {
            get => brukerServiceHostIPs;
            set
            {
                brukerServiceHostIPs = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Defaults to one second. The per-location value below defaults to 0.001 s, so the two
        /// defaults differ by a factor of 1000.
        /// </summary>
        public TimeSpan BrukerAcquisitionOverheadForBatch
        {
            get => brukerAcquisitionOverheadForBatch;
            set
            {
                brukerAcquisitionOverheadForBatch = value;
                OnChanged();
            }
        }

        public TimeSpan BrukerAcquisitionOverheadPerXrayLocation
        {
            get => brukerAcquisitionOverheadPerXrayLocation;
            set
            {
                brukerAcquisitionOverheadPerXrayLocation = value;
                OnChanged();
            }
        }

        public bool UseSimulatedResults
        {
            get => useSimulatedResults;
            set
            {
                useSimulatedResults = value;
                OnChanged();
            }
        }

        public bool SimulateBruker
        {
            get => simulateBruker;
            set
            {
                simulateBruker = value;
                OnChanged();
            }
        }
        public bool SimulateNanomin
        {
            get => simulateNanomin;
            set
            {
                simulateNanomin = value;
                OnChanged();
            }
        }

        public string SimulatorSystemType
        {
            get => simulatorSystemType;
            set
            {
                simulatorSystemType = value;
                OnChanged();
            }
        }

        public bool SimulateBrukerEdsDwellTime
        {
            get => simulateBrukerEdsDwellTime;
            set
            {
                simulateBrukerEdsDwellTime = value;
                OnChanged();
            }
        }
        /// <summary>
        /// Raised synchronously on the thread that ran the setter. It is not a DataMember, so
        /// subscriptions are not carried through DataContract serialisation.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// DataContractSerializer runs neither field initialisers nor constructors when it
        /// deserialises. A member missing from the stream therefore comes back as its type default
        /// (false, 0, null) instead of the values set here.
        /// </summary>
        [DataMember]
        private bool pluginEnabled = true;

        [DataMember]
        private double defaultAdditiveOpacity = 0.5;

        [DataMember]
        private string mineralogyTileSetExportLocation = "";

        /// <summary>
        /// The default is an absolute path on the D: drive. Nothing here checks that it exists.
        /// </summary>
        [DataMember]
        private string mineralogyExportStagingArea = @"D:\MineralogyStagingArea";

        [DataMember]
        private double minimumGrainSizeInMicrons = 3;

        [DataMember]
        private BrukerDetectorType brukerDetectorType = BrukerDetectorType.XFlash6Series;

        /// <summary>
        /// Read together with the Bruker acquisition overhead values below, which default to 1 s
        /// per batch and 0.001 s per location.
        /// </summary>
        [DataMember]
        private int xrayBatchSize = 384;

        [DataMember]
        private TimeSpan brukerAcquisitionOverheadForBatch = TimeSpan.FromSeconds(1);

        [DataMember]
        private TimeSpan brukerAcquisitionOverheadPerXrayLocation = TimeSpan.FromSeconds(0.001);

        [DataMember]
        private bool useSimulatedResults = false;

        [DataMember]
        private bool simulateBruker = false;

        [DataMember]
        private bool simulateNanomin = false;

        /// <summary>
        /// This is a free-form string. The setter does not check it against any list of system
        /// types.
        /// </summary>
        [DataMember]
        private string simulatorSystemType = "Apreo 2";

        [DataMember]
        private bool simulateBrukerEdsDwellTime = false;

        /// <summary>
        /// The null-conditional call means that with no subscribers the setter only stores the
        /// value.
        /// </summary>
        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
