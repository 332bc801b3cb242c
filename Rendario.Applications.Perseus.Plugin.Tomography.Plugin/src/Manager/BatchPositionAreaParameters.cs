/*
 * Bindable record for one area of a batch position: its template area type, a relative position, a
 * stage position, an optional corrected stage position and an optional defocus. Each setter stores
 * the value and then raises PropertyChanged so bound views refresh. It does this even when the new
 * value equals the old one.
 */
using Rendario.Applications.Perseus.Base.Types;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    public class BatchPositionAreaParameters : INotifyPropertyChanged
    {
        [DataMember]
        TemplateAreaType templateAreaType;

        [DataMember]
        Position relativePosition;

        [DataMember]
        Position stagePosition;

        /// <summary>
        /// Nullable, so null means no corrected position is stored; StagePosition keeps its own
        /// value independently.
        /// </summary>
        [DataMember]
        Position? stagePositionWithCorrections;

        /// <summary>
        /// Null means no defocus is stored for this area.
        /// </summary>
        [DataMember]
        double? defocus;

        public TemplateAreaType TemplateAreaType
        {
            get => this.templateAreaType;
            set
            {
                this.templateAreaType = value;
                this.OnPropertyChanged();
            }
        }

        public Position RelativePosition
        {
            get => this.relativePosition;
            set
            {
                this.relativePosition = value;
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
        public double? Defocus
        {
            get => this.defocus;
            set
            {
                this.defocus = value;
                this.OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName supplies the calling property's name, so the Defocus setter raises
        /// PropertyChanged with "Defocus".
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
