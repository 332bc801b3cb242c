/*
 * Per-layer settings of a snap map, held in the layer data cache and serialized by data contract.
 * They record the technique, the imported image channels, and the project paths of the stored VGP
 * file and data folder. Each setter raises PropertyChanged only when the value actually changes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace MapsPlugin.XPS.Manager
{
    [DataContract(IsReference = true)]
    public class SnapMapParameters : INotifyPropertyChanged
    {
        [DataMember]
        private string technique;

        /// <summary>
        /// Starts as an empty list, so a newly constructed instance never has null Images.
        /// </summary>
        [DataMember]
        private List<SnapMapImage> images = new List<SnapMapImage>();

        /// <summary>
        /// SnapMapReader fills this path and the data path below with the PathInProject values
        /// returned by the data storage service.
        /// </summary>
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
                // Strings compare by value, so assigning an equal string raises no event.
                if (technique != value)
                {
                    technique = value;
                    OnPropertyChanged("Technique");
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
        public List<SnapMapImage> Images
        {
            get => images;
            set
            {
                // Lists compare by reference: assigning a new list raises Images, while adding to
                // the current list raises nothing.
                if (images != value)
                {
                    images = value;
                    OnPropertyChanged("Images");
                }
            }
        }
    }
}
