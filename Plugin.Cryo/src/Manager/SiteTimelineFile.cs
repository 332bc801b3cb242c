using System.Runtime.Serialization;
using System;

using Rendario.Applications.Perseus.Base.Types;

namespace Plugin.Cryo.Manager
{
	/// <summary>
	/// Represents a file that is a part of a site's timeline.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Plugin.Cryo.Manager", IsReference = true)]
	public class SiteTimelineFile : SiteTimelineItem
	{
		/// <summary>
		/// Stored relative to the project directory so the timeline survives moving the project.
		/// </summary>
		[DataMember]
		string pathInProject;

		/// <summary>
		/// Creates a new timeline file item.
		/// </summary>
		/// <param name="timeCreated">The time the file was created.</param>
		/// <param name="pathInProject">Path to the file relative to the project.</param>
		public SiteTimelineFile(DateTime timeCreated, string pathInProject) : base(timeCreated)
		{
			this.PathInProject = pathInProject;
		}

		/// <summary>
		/// The path to the file relative to the project directory.
		/// </summary>
		public string PathInProject
		{ 
			get
			{
				return pathInProject;
			}
			// Private setter: the path is fixed once the item is constructed.
			private set
			{
				if(pathInProject != value)
				{
					pathInProject = value;
					OnPropertyChanged("PathInProject");
				}
			}
		}
	}
}
