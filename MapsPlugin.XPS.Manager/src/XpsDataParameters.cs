/*
 * Per-layer settings of an XPS data annotation, held in the layer data cache and serialized by
 * data contract. They record the technique, the list of spectra, and the project paths of the peak
 * table, VGP file and data folder. Each setter raises PropertyChanged only when the value actually
 * changes, and strings are compared by value.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace MapsPlugin.XPS.Manager
{
    [DataContract(IsReference = true)]
    public class XpsDataParameters : INotifyPropertyChanged
    {
        [DataMember]
        private string technique;

        [DataMember]
        private string peaksPathInProject;

        /// <summary>
        /// Starts as an empty list, so a newly constructed instance never has null Spectra.
        /// </summary>
        [DataMember]
        private List<XpsSpectrum> spectra = new List<XpsSpectrum>();

        [DataMember]
        private string vgpPathInProject;

        [DataMember]
        private string dataPathInProject;

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call means raising with no subscribers does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        public string Technique
        {
            get => technique;
            set
            {
                if (technique != value)
                {
                    technique = value;
                    OnPropertyChanged("Technique");
                }
            }
        }
        public List<XpsSpectrum> Spectra
        {
            get => spectra;
            set
            {
                // Lists compare by reference: assigning a new list raises Spectra, while adding to
                // the current list or editing an XpsSpectrum in it raises nothing.
                if (spectra != value)
                {
                    spectra = value;
                    OnPropertyChanged("Spectra");
                }
            }
        }
        public string PeaksPathInProject
        {
            get => peaksPathInProject;
            set
            {
                // Setting an equal string, including null over null, is silent.
                if (peaksPathInProject != value)
                {
                    peaksPathInProject = value;
                    OnPropertyChanged("PeaksPathInProject");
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
                    OnPropertyChanged("VgpPathInProject");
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
                    OnPropertyChanged("DataPathInProject");
                }
            }
        }
    }
}
