/*
 * Serializable X, Y, Z integer triple, which ImageResult lists as a known type for its acquisition
 * parameters.
 */
using System;
using System.Runtime.Serialization;
using Maps.Plugin.Velox.Manager.Interfaces;

namespace Maps.Plugin.Velox.Manager.Models
{
	[Serializable]
	[DataContract(IsReference = true)]
	public class VeloxAcquisitionParameters : IVeloxAcquisitionParameters
	{
		[DataMember]
		public int X
		{
			get;
			set;
		}

		[DataMember]
		public int Y
		{
			get;
			set;
		}

		[DataMember]
		public int Z
		{
			get;
			set;
		}


	}
}
