/*
 * Base for cryo layer parameters: it reports this plugin's fixed guid and gives subclasses a way
 * to raise PropertyChanged, whose event field is excluded from serialization so handlers are not
 * persisted.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Plugin.Cryo.Manager
{
    [Serializable]
    [DataContract(IsReference = true, Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Plugin.Cryo.Manager")]
    public class CryoLayerParameters : INotifyPropertyChanged
    {
        public virtual Guid PluginGuid => PluginGuidHolder.Guid;

        #region Events
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Subclass setters call this after a field changes; with no subscribers it does nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion // Events
    }
}
