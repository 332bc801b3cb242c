/*
 * Name-and-file pair attached to image results as an extra file, serialized through its two data
 * members.
 */
using System;
using System.Runtime.Serialization;
using Maps.Plugin.Velox.Manager.Interfaces;

namespace Maps.Plugin.Velox.Manager.Models
{
	[Serializable]
	[DataContract(IsReference = true)]
	public class ResultFile : IResultFile
	{
		[DataMember]
		public string Name { get; set; }
		[DataMember]
		public string File { get; set; }

		public ResultFile( string name, string file )
		{
			this.Name = name;
			this.File = file;
		}
	}
}
