/*
 * Per-project cryo settings: an observable list of sample-plane records and a lock flag, both
 * persisted by data contract. Any edit of the list and any real change of IsLocked surface as a
 * PropertyChanged event, which is what an owner listens to in order to save the settings.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Specialized;

namespace Plugin.Cryo.Manager
{
	[Serializable]
  [DataContract(IsReference = true, Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Plugin.Cryo.Manager")]
	public class CryoProjectSettings : INotifyPropertyChanged
	{
    [DataMember]
    private ObservableCollection<CryoSamplePlaneRecord> cryoSamplePlaneRecords;

    [DataMember(Order = 2)]
		private bool isLocked;
		#region Constructors
		public CryoProjectSettings()
		{
      cryoSamplePlaneRecords = new ObservableCollection<CryoSamplePlaneRecord>();
      cryoSamplePlaneRecords.CollectionChanged += CryoSamplePlaneRecords_CollectionChanged;
    }

    /// <summary>
    /// Data contract deserialization does not run the constructor, so the list's change handler is
    /// attached again here; without it, list edits after loading would raise no notification.
    /// </summary>
    [OnDeserialized]
    private void OnDeserialized(StreamingContext context)
    {
      cryoSamplePlaneRecords.CollectionChanged += CryoSamplePlaneRecords_CollectionChanged;
    }

    /// <summary>
    /// Reports list edits under the property name, so listeners need not watch the collection
    /// itself.
    /// </summary>
    private void CryoSamplePlaneRecords_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      OnPropertyChanged("CryoSamplePlaneRecords");
    }

    #endregion
    #region Public Properties
    public ObservableCollection<CryoSamplePlaneRecord> CryoSamplePlaneRecords
    {
      get { return cryoSamplePlaneRecords; }
    }

		public bool IsLocked
		{
			get
			{
				return isLocked;
			}
			set
			{
				if (isLocked != value)
				{
					isLocked = value;
					this.OnPropertyChanged("IsLocked");
				}
			}
		}
		#endregion
		#region Events
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		private void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
