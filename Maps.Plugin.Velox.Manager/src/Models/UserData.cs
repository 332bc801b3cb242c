using System;

namespace Maps.Plugin.Velox.Manager.Models
{
	/// <summary>
	///     Container that stores data that is necessary for the set up process of a measurement.
	/// </summary>
	public class UserData
	{
		/// <summary>
		///     The current dataset identifier.
		/// </summary>
		public Guid datasetId;

		/// <summary>
		///     The parameters of a measurement.
		/// </summary>
		public Guid acquisitionGuid;
	}
}
