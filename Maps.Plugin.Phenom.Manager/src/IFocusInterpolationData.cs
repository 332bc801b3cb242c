using System.ComponentModel;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Interpolation focus plane data interface.
    /// </summary>
    public interface IFocusInterpolationData : INotifyPropertyChanged
    {
        /// <summary>
        /// The first corner stage location.
        /// </summary>
        Position? StageLocation1 { get; set; }

        /// <summary>
        /// The second corner stage location.
        /// </summary>
        Position? StageLocation2 { get; set; }

        /// <summary>
        /// The third corner stage location.
        /// </summary>
        Position? StageLocation3 { get; set; }

        /// <summary>
        /// The first corner working distance.
        /// </summary>
        double? WorkingDistance1 { get; set; }

        /// <summary>
        /// The second corner working distance.
        /// </summary>
        double? WorkingDistance2 { get; set; }

        /// <summary>
        /// The third corner working distance.
        /// </summary>
        double? WorkingDistance3 { get; set; }

        /// <summary>
        /// Value indicating if all data is valid.
        /// </summary>
        bool AreValid { get; }

        /// <summary>
        /// Copy all the properties from another focus interpolation data instance.
        /// </summary>
        /// <param name="other"> The other instance. </param>
        void CopyFrom(IFocusInterpolationData other);
    }
}
