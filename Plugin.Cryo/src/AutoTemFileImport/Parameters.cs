/*
 * Contract that wraps a site's position, which ImportProject uses to place the layer.
 */
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemFileImport
{
	[DataContract(Name = "Parameters", Namespace = "")]
	public class Parameters
	{
		[DataMember(Order = 0)]
		public Position Position { get; set; }
	}
}
