/*
 * Data contract for the instrument section of an AutoTEM file; ImportProject reads only the
 * Project part, so these five strings are deserialized but not used there.
 */
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemFileImport
{
	[DataContract(Name = "Instrument", Namespace = "")]
	public class Instrument
	{
		[DataMember(Order = 0)]
		public string SystemType { get; set; }

		[DataMember(Order = 1)]
		public string ServerVersion { get; set; }

		[DataMember(Order = 2)]
		public string StageType { get; set; }

		[DataMember(Order = 3)]
		public string ElectronLens { get; set; }

		[DataMember(Order = 4)]
		public string IonOptics { get; set; }
	}
}
