/*
 * Contract for one site: its name becomes the layer name and its parameters give the position.
 */
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemFileImport
{
	[DataContract(Name = "Site", Namespace = "")]
	public class Site
	{
		[DataMember(Order = 0)]
		public string Name { get; set; }

		[DataMember(Order = 1)]
		public Parameters Parameters { get; set; }
	}
}
