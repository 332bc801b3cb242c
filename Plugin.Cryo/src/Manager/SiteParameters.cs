/*
 * Per-layer data for a lamella site: working distances, eucentric and lamella positions, lamella
 * status and measurements, and a timeline of notes and files. Each setter raises a change
 * notification only when the value differs. Edits inside the timeline collection are forwarded as
 * a "TimelineItems.items" change, so listeners on the parameters also see them. Deserialization
 * does not run the constructor, so an OnDeserialized hook rebuilds the collection and its event
 * subscription.
 */
using System;

using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Collections.Specialized;
using Rendario.Applications.Perseus.Base.Types;
using Plugin.Cryo.AutoTemBridge.Interfaces;

namespace Plugin.Cryo.Manager
{
	/// <summary>
	/// This class holds the cryo CLEM specific data for an annotation layer.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Plugin.Cryo.Manager", IsReference = true)]
	[KnownType(typeof(SiteTimelineNote))]
	[KnownType(typeof(SiteTimelineFile))]
	public class SiteParameters : CryoLayerParameters
	{
		/// <summary>
		/// Within this class the serialized order is eucentricPosition (no Order), timelineItems
		/// (2), eucentricWD and mappingWD (3, alphabetical), lamellaWD (4),
		/// lamellaMechanicalPosition (5), lamellaStatus (6), and then lamellaRating,
		/// lamellaThickness and millingAngle (7).
		/// </summary>
		[DataMember(Order = 3)]
		private Length mappingWD;

		[DataMember]
		Position eucentricPosition;

		[DataMember(Order = 3)]
		Length eucentricWD;

		[DataMember(Order = 2)]
		private ObservableCollection<SiteTimelineItem> timelineItems;

		[DataMember(Order = 5)]
		Position lamellaMechanicalPosition;

		[DataMember(Order = 4)]
		Length lamellaWD;

		[DataMember(Order = 6)]
		ELamellaStatus lamellaStatus;

		[DataMember(Order = 7)]
		Length? lamellaThickness;

		[DataMember(Order = 7)]
		int? lamellaRating;

		[DataMember(Order = 7)]
		Angle? millingAngle;

		public SiteParameters() : base()
		{
			timelineItems = new ObservableCollection<SiteTimelineItem>();
			// Each collection instance needs this handler; without it, timeline edits raise no
			// property change on the parameters.
			timelineItems.CollectionChanged += TimelineItems_CollectionChanged;
		}

		[OnDeserialized()]
		private void OnDeserialized(StreamingContext context)
		{
			// Initialize everything
			if(timelineItems == null)
			{
				// The collection is null when the stream held no timeline, so a fresh one is
				// created before the handler is attached.
				timelineItems = new ObservableCollection<SiteTimelineItem>();
			}
			// Reconnect events
			timelineItems.CollectionChanged += TimelineItems_CollectionChanged;
		}

		private void TimelineItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			OnPropertyChanged("TimelineItems.items");
		}

		public override Guid PluginGuid => PluginGuidHolder.Guid;

		public Length MappingWD
		{
			get
			{
				return mappingWD;
			}
			set
			{
				if (mappingWD != value)
				{
					mappingWD = value;
					OnPropertyChanged("MappingWD");
				}
			}
		}

		/// <summary>
		/// The position where this lamella site was eucentric, in stage coordinates.
		/// </summary>
		public Position EucentricPosition
		{
			get
			{
				return eucentricPosition;
			}
			set
			{
				if (eucentricPosition != value)
				{
					eucentricPosition = value;
					OnPropertyChanged("EucentricPosition");
				}
			}
		}

		public Length EucentricWD
		{
			get
			{
				return eucentricWD;
			}
			set
			{
				if (eucentricWD != value)
				{
					eucentricWD = value;
					OnPropertyChanged("EucentricWD");
				}
			}
		}

		/// <summary>
		/// The timeline of events for this lamella site.
		/// </summary>
		public ObservableCollection<SiteTimelineItem> TimelineItems => timelineItems;

		/// <summary>
		/// LamellaPosition stores its value in lamellaMechanicalPosition, and the field name is the
		/// serialized name, so renaming the field changes the stored format.
		/// </summary>
		public Position LamellaPosition
		{
			get
			{
				return lamellaMechanicalPosition;
			}
			set
			{
				if (lamellaMechanicalPosition != value)
				{
					lamellaMechanicalPosition = value;
					OnPropertyChanged("LamellaPosition");
				}
			}
		}

		public Length LamellaWD
		{
			get
			{
				return lamellaWD;
			}
			set
			{
				if (lamellaWD != value)
				{
					lamellaWD = value;
					OnPropertyChanged("LamellaWD");
				}
			}
		}

		public ELamellaStatus LamellaStatus
		{
			get
			{
				return lamellaStatus;
			}
			set
			{
				if (lamellaStatus != value)
				{
					lamellaStatus = value;
					OnPropertyChanged("LamellaStatus");
				}
			}
		}

		/// <summary>
		/// Null means not set; the lifted != treats two nulls as equal, so setting null again
		/// raises no notification.
		/// </summary>
		public Length? LamellaThickness
		{
			get
			{
				return lamellaThickness;
			}
			set
			{
				if (lamellaThickness != value)
				{
					lamellaThickness = value;
					OnPropertyChanged("LamellaThickness");
				}
			}
		}

		public int? LamellaRating
		{
			get
			{
				return lamellaRating;
			}
			set
			{
				if (lamellaRating != value)
				{
					lamellaRating = value;
					OnPropertyChanged("LamellaRating");
				}
			}
		}
		public Angle? MillingAngle
		{
			get
			{
				return millingAngle;
			}
			set
			{
				if (millingAngle != value)
				{
					millingAngle = value;
					OnPropertyChanged("MillingAngle");
				}
			}
		}
	}
}
