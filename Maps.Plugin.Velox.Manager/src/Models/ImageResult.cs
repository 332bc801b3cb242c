/*
 * Serializable record of one acquired image with its ids, acquisition parameters, image path,
 * metadata, hash and extra result files. VeloxAcquisitionParameters is registered as a known type
 * so the interface-typed parameters property can round-trip.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Maps.Plugin.Velox.Manager.Interfaces;

namespace Maps.Plugin.Velox.Manager.Models
{
	/// <inheritdoc />
	[Serializable, DataContract(IsReference = true), KnownType(typeof(VeloxAcquisitionParameters))]
	public class ImageResult : IImageResult
	{
		/// <inheritdoc />
		[DataMember]
		public Guid Id { get; set; }

		/// <inheritdoc />
		[DataMember]
		public Guid ChannelId { get; set; }

		/// <inheritdoc />
		[DataMember]
		public IVeloxAcquisitionParameters AcquisitionParameters { get; set; }

		/// <inheritdoc />
		[DataMember]
		public string ImagePath { get; set; }

		/// <inheritdoc />
		[DataMember]
		public Dictionary<string, object> Metadata { get; set; }

		[DataMember]
		public string ResultHash { get; set; }

		public List<IResultFile> ExtraFiles => extraFiles;

		/// <summary>
		/// The serialized backing list is the one ExtraFiles hands out, so callers add files to
		/// this same list; the property has no setter to replace it.
		/// </summary>
		[DataMember]
		private List<IResultFile> extraFiles = new List<IResultFile>();
	}
}
