/*
 * Contract for the project section of an AutoTEM file: a name and the ordered list of sites that
 * become layers.
 */
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemFileImport
{
	[DataContract(Name = "Project", Namespace = "")]
	public class Project
	{
		[DataMember(Order = 0)]
		public string Name { get; set; }

		[DataMember(Order = 1)]
		public List<Site> Sites { get; set; }
	}
}
