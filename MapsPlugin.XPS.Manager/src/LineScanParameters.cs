/*
 * Serializable state of one line scan layer: the technique label, the imported spectra and
 * profiles, and the project-relative paths of the peak table, VGP file and data folder. Each
 * property setter raises PropertyChanged with the property's name, and only when the new value
 * differs from the old one. IsReference = true makes the serializer keep object identity, so an
 * instance reached twice is written once and read back as one object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MapsPlugin.XPS.Manager
{
    [DataContract(IsReference = true)]
    public class LineScanParameters : INotifyPropertyChanged
    {
        [DataMember] private string technique;
        /// <summary>
        /// Order = 2 puts this member after the members without an Order when serialized.
        /// </summary>
        [DataMember(Order = 2)] private string peaksPathInProject;
        [DataMember] private string vgpPathInProject;
        [DataMember] private string dataPathInProject;
        /// <summary>
        /// These initializers run only on construction; the data contract serializer does not run
        /// them, so data lacking these members leaves the lists null.
        /// </summary>
        [DataMember] private List<XpsSpectrum> spectra = new List<XpsSpectrum>();
        [DataMember] private List<LineScanProfile> profiles = new List<LineScanProfile>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call raises nothing when there are no subscribers.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Technique that was used to measure the data. This might have no effect on behaviour, but could arouse some curiousity in the user.
        /// </summary>
        public string Technique
        {
            get => technique;
            set
            {
                if (technique != value)
                {
                    technique = value;
                    this.OnPropertyChanged(nameof(this.Technique));
                }
            }
        }

        public List<XpsSpectrum> Spectra
        {
            get => spectra;
            // Lists are compared by reference, so changing the contents of the current list raises
            // no event; only assigning another list does.
            set
            {
                if (spectra != value)
                {
                    spectra = value;
                    this.OnPropertyChanged(nameof(this.Spectra));
                }
            }
        }

        public List<LineScanProfile> Profiles
        {
            get => profiles;
            set
            {
                if (profiles != value)
                {
                    profiles = value;
                    this.OnPropertyChanged(nameof(this.Profiles));
                }
            }
        }

        public string PeaksPathInProject
        {
            get => peaksPathInProject;
            set
            {
                if (peaksPathInProject != value)
                {
                    peaksPathInProject = value;
                    this.OnPropertyChanged(nameof(this.PeaksPathInProject));
                }
            }
        }

        public string VgpPathInProject
        {
            get => vgpPathInProject;
            set
            {
                if (vgpPathInProject != value)
                {
                    vgpPathInProject = value;
                    this.OnPropertyChanged(nameof(this.VgpPathInProject));
                }
            }
        }

        public string DataPathInProject
        {
            get => dataPathInProject;
            set
            {
                if (dataPathInProject != value)
                {
                    dataPathInProject = value;
                    this.OnPropertyChanged(nameof(this.DataPathInProject));
                }
            }
        }
    }
}
