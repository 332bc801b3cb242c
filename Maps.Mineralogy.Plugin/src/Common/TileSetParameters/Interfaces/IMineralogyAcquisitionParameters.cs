using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces
{
	/// <summary>
	/// Holds the X-ray spacing and the EDS dwell for a tile set.
	/// </summary>
	public interface IMineralogyAcquisitionParameters : INotifyPropertyChanged
	{
		/// <summary>
		/// The X-Ray Spacing in Microns specifies the distance between x-ray locations
		/// </summary>
		double XRaySpacingInUm { get; set; }

		/// <summary>
		/// Value specified in Milliseconds that determines how long sampling points are acquired
		/// </summary>
		double EDSDwellInMs { get; set; }

		/// <summary>
		/// Copies the values from another instance.
		/// </summary>
		void CopyFrom(IMineralogyAcquisitionParameters otherParameters);
	}
}
