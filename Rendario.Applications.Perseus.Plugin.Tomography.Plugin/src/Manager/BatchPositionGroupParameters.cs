/*
 * Bindable, serializable state of a batch position group. It holds a name and comment, a defocus
 * with optional range bounds, stage and corrected stage positions, the status, the instrument
 * mode, low-dose and phase-plate flags, and an overview image name. Each public property wraps one
 * [DataMember] private field: its setter assigns the field and then raises PropertyChanged.
 * DataContractSerializer reads and writes those fields directly, so deserializing sets the values
 * without running the setters and without raising any change notifications.
 */
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    /// <summary>
    /// DataContract makes serialization opt-in: only fields marked [DataMember] are written, so any
    /// new field needs the attribute to persist.
    /// </summary>
    [DataContract]
    public class BatchPositionGroupParameters : INotifyPropertyChanged
    {
        [DataMember]
        private string name;

        [DataMember]
        private string comment;

        /// <summary>
        /// Non-nullable, so it always holds a number (0.0 by default). The range bounds below are
        /// nullable, and null means the bound is unset.
        /// </summary>
        [DataMember]
        private double defocus;

        [DataMember]
        private double? defocusRangeMin;

        [DataMember]
        private double? defocusRangeMax;
        /// <summary>
        /// Fields from here on have no access modifier and are therefore private by C# default,
        /// like the ones above.
        /// </summary>
        [DataMember]
        Position stagePosition;

        /// <summary>
        /// Nullable, so null means no corrected stage position is stored; StagePosition is kept
        /// separately.
        /// </summary>
        [DataMember]
        Position? stagePositionWithCorrections;

        [DataMember]
        BatchPositionStatus batchPositionStatus;

        [DataMember]
        InstrumentMode instrumentMode;

        [DataMember]
        bool lowDoseEnabled;

        [DataMember]
        bool usePhasePlate;

        /// <summary>
        /// Holds only a name string; the image itself is not stored in this object.
        /// </summary>
        [DataMember]
        string overviewImageName;

        public string Name
        {
            get => this.name;
            set
            {
                this.name = value;
                this.OnPropertyChanged();
            }
        }

        public string Comment
        {
            get => this.comment;
            set
            {
                this.comment = value;
                this.OnPropertyChanged();
            }
        }

        public double Defocus
        {
            get => this.defocus;
            set
            {
                this.defocus = value;
                this.OnPropertyChanged();
            }
        }

        public double? DefocusRangeMin
        {
            get => this.defocusRangeMin;
            set
            {
                this.defocusRangeMin = value;
                this.OnPropertyChanged();
            }
        }
        public double? DefocusRangeMax
        {
            get => this.defocusRangeMax;
            set
            {
                this.defocusRangeMax = value;
                this.OnPropertyChanged();
            }
        }

        public Position StagePosition
        {
            get => this.stagePosition;
            set
            {
                this.stagePosition = value;
                this.OnPropertyChanged();
            }
        }
        public Position? StagePositionWithCorrections
        {
            get => this.stagePositionWithCorrections;
            set
            {
                this.stagePositionWithCorrections = value;
                this.OnPropertyChanged();
            }
        }

        public BatchPositionStatus BatchPositionStatus
        {
            get => this.batchPositionStatus;
            set
            {
                this.batchPositionStatus = value;
                this.OnPropertyChanged();
            }
        }

        public InstrumentMode InstrumentMode
        {
            get => this.instrumentMode;
            set
            {
                this.instrumentMode = value;
                this.OnPropertyChanged();
            }
        }

        public bool LowDoseEnabled
        {
            get => this.lowDoseEnabled;
            set
            {
                this.lowDoseEnabled = value;
                this.OnPropertyChanged();
            }
        }

        public bool UsePhasePlate
        {
            get => this.usePhasePlate;
            set
            {
                this.usePhasePlate = value;
                this.OnPropertyChanged();
            }
        }

        public string OverviewImageName
        {
            get => this.overviewImageName;
            set
            {
                this.overviewImageName = value;
                this.OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name. For example, setting
        /// UsePhasePlate raises PropertyChanged with "UsePhasePlate" and no string literal is
        /// needed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
