using System.ComponentModel;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// List of limits for ITileLayers
    /// </summary>
    public interface ITileLayerLimits: INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the maximum number of tiles allowed in a tile layer.
        /// </summary>
        /// <value>
        /// The tiles maximum.
        /// </value>
        uint TilesMax
        {
            // Total cap on tiles; applies together with the column and row limits.
            get;
        }

        /// <summary>
        /// Gets the columns minimum.
        /// </summary>
        /// <value>
        /// The columns minimum.
        /// </value>
        uint ColumnsMin
        {
            // ColumnsMin and ColumnsMax bound the column count; ColumnsLimitsChanged announces
            // changes.
            get;
        }

        /// <summary>
        /// Gets the columns maximum.
        /// </summary>
        /// <value>
        /// The columns maximum.
        /// </value>
        uint ColumnsMax
        {
            get;
        }

        /// <summary>
        /// Gets the rows minimum.
        /// </summary>
        /// <value>
        /// The rows minimum.
        /// </value>
        uint RowsMin
        {
            // RowsMin and RowsMax bound the row count; RowsLimitsChanged announces changes.
            get;
        }

        /// <summary>
        /// Gets the rows maximum.
        /// </summary>
        /// <value>
        /// The rows maximum.
        /// </value>
        uint RowsMax
        {
            get;
        }

        /// <summary>
        /// The maximum tile overlap allowed between 0.0 and 1.0.
        /// </summary>
        /// <value>
        /// The maximum overlap percentage.
        /// </value>
        double OverlapMax
        {
            // Expressed as a fraction, so 0.2 means 20% overlap.
            get;
        }

        /// <summary>
        /// The minimum tile overlap allowed between 0.0 and 1.0.
        /// </summary>
        /// <value>
        /// The minimum overlap percentage.
        /// </value>
        double OverlapMin
        {
            // OverlapMin should not exceed OverlapMax.
            get;
        }

        /// <summary>
        /// Gets the minimum tile HFW (Horizontal Field Width) allowed.
        /// </summary>
        /// <value>
        /// The minimum tile HFW.
        /// </value>
        Length TileHfwMin
        {
            // TileHfwMin and TileHfwMax change together; TileHfwLimitsChanged announces changes.
            get;
        }

        /// <summary>
        /// Gets the maximum tile HFW (Horizontal Field Width) allowed.
        /// </summary>
        /// <value>
        /// The maximum tile HFW.
        /// </value>
        Length TileHfwMax
        {
            get;
        }

        /// <summary>
        /// The maximum origin x-coordinate position in meters.
        /// </summary>
        Length OriginMax { get; }

        /// <summary>
        /// The minimum origin x-coordinate position in meters.
        /// </summary>
        Length OriginMin { get; }

        /// <summary>
        /// The maximum origin z-coordinate position in meters.
        /// </summary>
        Length OriginZMax { get; }

        /// <summary>
        /// The minimum origin z-coordinate position in meters.
        /// </summary>
        Length OriginZMin { get; }

        /// <summary>
        /// The maximum origin r-coordinate position in radians.
        /// </summary>
        Angle OriginRMax { get; }

        /// <summary>
        /// The minimum origin r-coordinate position in radians.
        /// </summary>
        Angle OriginRMin { get; }

        /// <summary>
        /// The maximum origin tilt angle in radians.
        /// </summary>
        Angle OriginTiltMax { get; }

        /// <summary>
        /// The minimum origin tilt angle in radians.
        /// </summary>
        Angle OriginTiltMin { get; }

        /// <summary>
        /// Occurs when the tile hfw limits changed.
        /// </summary>
        event System.EventHandler TileHfwLimitsChanged;

        /// <summary>
        /// Occurs when the columns limits changed.
        /// </summary>
        event System.EventHandler ColumnsLimitsChanged;

        /// <summary>
        /// Occurs when the rows limits changed.
        /// </summary>
        event System.EventHandler RowsLimitsChanged;

        /// <summary>
        /// Raised when the limit for Origin has changed.
        /// </summary>
        event System.EventHandler OriginLimitsChanged;

        /// <summary>
        /// Raised when the limit for OriginZ has changed.
        /// </summary>
        event System.EventHandler OriginZLimitsChanged;

        /// <summary>
        /// Raised when the limit for OriginR has changed.
        /// </summary>
        event System.EventHandler OriginRLimitsChanged;

        /// <summary>
        /// Raised when the limit for OriginTilt has changed.
        /// </summary>
        event System.EventHandler OriginTiltLimitsChanged;
    }
}
