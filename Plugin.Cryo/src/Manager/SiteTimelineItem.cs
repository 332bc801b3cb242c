using System.Runtime.Serialization;
using System;
using System.ComponentModel;

using Rendario.Applications.Perseus.Base.Types;

namespace Plugin.Cryo.Manager
{
	/// <summary>
	/// Represents an item on a site's timeline.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Plugin.Cryo.Manager", IsReference = true)]
	public class SiteTimelineItem : INotifyPropertyChanged
	{
		/// <summary>
		/// The serialized time has no time zone conversion applied here; callers pass local time.
		/// </summary>
		[DataMember]
		DateTime timeCreated;

		/// <summary>
		/// Creates a new site timeline item.
		/// </summary>
		/// <param name="timeCreated">The time this timeline item occured.</param>
		public SiteTimelineItem(DateTime timeCreated)
		{
			TimeCreated = timeCreated;
		}

		/// <summary>
		/// The event field is excluded from binary serialization so subscribers are not persisted
		/// with the item.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Shared by derived timeline items to raise change notifications for their own properties.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The time this timeline item was created.
		/// </summary>
		public DateTime TimeCreated
		{
			get
			{
				return this.timeCreated;
			}
			set
			{
				if (this.timeCreated != value)
				{
					this.timeCreated = value;
					OnPropertyChanged("TimeCreated");
				}
			}
		}
	}
}
