using System.Runtime.Serialization;
using System;

using Rendario.Applications.Perseus.Base.Types;

namespace Plugin.Cryo.Manager
{
	/// <summary>
	/// Represents a user created note for a site's timeline.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Plugin.Cryo.Manager", IsReference = true)]
	public class SiteTimelineNote : SiteTimelineItem
	{
		/// <summary>
		/// Free text entered by the user; may be null or empty.
		/// </summary>
		[DataMember]
		string note;

		/// <summary>
		/// Creates a new site timeline note.
		/// </summary>
		/// <param name="timeCreated">The time this note was created.</param>
		/// <param name="note">The user entered note.</param>
		public SiteTimelineNote(DateTime timeCreated, string note) : base(timeCreated)
		{
			this.Note = note;
		}

		/// <summary>
		/// The user note attached to this timeline item.
		/// </summary>
		public string Note
		{
			get
			{
				return note;
			}
			set
			{
				if (this.note != value)
				{
					this.note = value;
					OnPropertyChanged("Note");
				}
			}
		}
	}
}
