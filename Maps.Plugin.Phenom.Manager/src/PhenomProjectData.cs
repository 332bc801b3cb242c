/*
 * Per-project plugin data holding the project version, kept through the base class's keyed Get/Set
 * and serialized with reference tracking.
 */
using System;
using System.Runtime.Serialization;

using Maps.Plugin.Phenom.Manager.Interfaces;

namespace Maps.Plugin.Phenom.Manager
{
	[DataContract (IsReference = true)]
	[KnownType(typeof(Version))]
	public class PhenomProjectData : SerializablePropertiesBase, IPhenomProjectData
	{
		#region public properties

		public Version ProjectVersion
		{
			get { return Get<Version>("ProjectVersion"); }
			set { Set(value, "ProjectVersion"); }
		}

		#endregion
	}
}
