/*
 * Computes and publishes the allowed ranges for a tile layer's grid size, tile field width and
 * stage origin, and keeps them current as the layer and microscope change. The constructor reads
 * the tile cap and minimum overlap from app settings. It subscribes to the layer's PropertyChanged
 * and, when a microscope manager is given, to its HFW and stage-geometry events, then runs each
 * Update method once to fill the limits. Row and column caps depend on each other through
 * TilesMax, so a change to one layer dimension recomputes the other's cap. Dispose removes the
 * same subscriptions; until then the layer and manager hold references to this object through
 * their events.
 */
using System;
using System.ComponentModel;

using Rendario.Applications.Common;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugins.Interfaces;

using SystemInterface.Configuration;

using SystemWrapper.Configuration;

using Rendario.Types;
using Length = Rendario.Applications.Perseus.Base.Types.Length;
using Angle = Rendario.Applications.Perseus.Base.Types.Angle;

namespace Maps.Plugin.Phenom.Manager
{
    public class PhenomTileLayerLimits : NotifyPropertyChanged, IPhenomTileLayerLimits
    {
        private readonly ITileLayer layer;
        private readonly IPhenomAcquisitionParameters acquisitionParameters;
        /// <summary>
        /// May be null; every use below is guarded, and the stage and HFW limits then fall back to
        /// fixed values.
        /// </summary>
        private readonly IPhenomMicroscopeManager microscopeManager;

        private uint columnsMax;
        private uint rowsMax;
        /// <summary>
        /// These Length limits change only through private setters, which raise PropertyChanged
        /// only when the new value differs.
        /// </summary>
        private Length tileHfwMin;
        private Length tileHfwMax;
        private Length originMax;
        private Length originMin;
        /// <summary>
        /// Set on the first Dispose so that later calls return before unsubscribing again.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Uses ConfigurationManagerWrap, so the tile cap and overlap come from the application's
        /// AppSettings.
        /// </summary>
        public PhenomTileLayerLimits(ITileLayer layer, IPhenomMicroscopeManager microscopeManager, IPhenomAcquisitionParameters acquisitionParameters)
            : this(layer, microscopeManager, acquisitionParameters, new ConfigurationManagerWrap())
        {
        }

        public PhenomTileLayerLimits(
            ITileLayer layer,
            IPhenomMicroscopeManager microscopeManager,
            IPhenomAcquisitionParameters acquisitionParameters,
            IConfigurationManager configurationManager)
        {
            // A null configuration manager is replaced by the AppSettings wrapper rather than
            // rejected, unlike the layer and acquisition parameters.
            configurationManager = configurationManager ?? new ConfigurationManagerWrap();
            this.layer = layer ?? throw new ArgumentNullException(nameof(layer), "Layer has to be set.");
            this.acquisitionParameters = acquisitionParameters ?? throw new ArgumentNullException(
                nameof(acquisitionParameters), "Acquisition parameters have to be set.");
            this.microscopeManager = microscopeManager;

            // Caps the total tile count. uint.Parse throws on a non-numeric, negative or too-large
            // setting, which fails construction; an absent or empty setting gives 10000.
            string value = configurationManager.AppSettings["MaxTilesInTileSet"];
            if (value != null && !string.IsNullOrEmpty(value))
            {
                TilesMax = uint.Parse(value);
            }
            else
            {
                TilesMax = 10000;
            }

            // double.Parse reads the setting with the current culture's number format; an absent
            // or empty setting gives -10.
            value = configurationManager.AppSettings["TileOverlapMinimum"];
            if (value != null && !string.IsNullOrEmpty(value))
            {
                OverlapMin = double.Parse(value);
            }
            else
            {
                OverlapMin = -10;
            }

            // Dispose(bool) removes both subscriptions using the same handler references.
            layer.PropertyChanged += Layer_PropertyChanged;
            if (microscopeManager != null)
            {
                microscopeManager.HfwLimitsChanged += MicroscopeManager_CurrentHfwLimitsChanged;
                microscopeManager.StageGeometryChanged += MicroscopeManager_StageGeometryChanged;
            }

            // TilesMax must already be set, because UpdateColumnsLimits and UpdateRowsLimits
            // divide it by the layer's dimensions. Events raised here reach no outside listener,
            // since none can attach before the constructor returns.
            UpdateStageLimits();
            UpdateCurrentHfwLimits();
            UpdateTileHfwLimits();
            UpdateColumnsLimits();
            UpdateRowsLimits();
        }

        /// <summary>
        /// UpdateCurrentHfwLimits replaces this without a PropertyChanged notification; it holds
        /// the manager's limits, or HfwLimits when there are none.
        /// </summary>
        public Limits<double> CurrentHfwLimits { get; private set; }

        /// <summary>
        /// Fixed range that is not tied to the microscope; 10e-6 equals 1e-5, ten times
        /// HfwLimits.Min.
        /// </summary>
        public Limits<double> SafeHwLimits { get; } = new Limits<double> { Min = 10e-6, Max = 600e-6 };

        /// <summary>
        /// Values are in meters, because UpdateTileHfwLimits passes them to Length.FromMeters: 1 µm
        /// to 6 mm.
        /// </summary>
        public Limits<double> HfwLimits { get; } = new Limits<double> { Min = 1e-6, Max = 6000e-6 };

        public uint TilesMax { get; private set; }

        /// <summary>
        /// Unlike the other limits, this setter is public, so outside code can overwrite the cap
        /// until the next Rows change recomputes it. PropertyChanged and ColumnsLimitsChanged fire
        /// only on an actual change.
        /// </summary>
        public uint ColumnsMax
        {
            get { return columnsMax; }
            set
            {
                if (columnsMax != value)
                {
                    columnsMax = value;
                    OnPropertyChanged(nameof(ColumnsMax));
                    ColumnsLimitsChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public uint ColumnsMin { get; } = 1;

        /// <summary>
        /// Same change-only notification as ColumnsMax, but set only by UpdateRowsLimits.
        /// </summary>
        public uint RowsMax
        {
            get { return rowsMax; }
            private set
            {
                if (rowsMax != value)
                {
                    rowsMax = value;
                    OnPropertyChanged(nameof(RowsMax));
                    RowsLimitsChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public uint RowsMin { get; } = 1;

        public double OverlapMax { get; } = 0.8;

        /// <summary>
        /// Set once in the constructor from settings; the upper bound OverlapMax is fixed at 0.8.
        /// </summary>
        public double OverlapMin { get; }

        public Length TileHfwMin
        {
            get { return tileHfwMin; }
            private set
            {
                if (tileHfwMin != value)
                {
                    tileHfwMin = value;
                    OnPropertyChanged(nameof(TileHfwMin));
                }
            }
        }

        public Length TileHfwMax
        {
            get { return tileHfwMax; }
            private set
            {
                if (tileHfwMax != value)
                {
                    tileHfwMax = value;
                    OnPropertyChanged(nameof(TileHfwMax));
                }
            }
        }

        public Length OriginMax
        {
            get { return originMax; }
            private set
            {
                if (originMax != value)
                {
                    originMax = value;
                    OnPropertyChanged(nameof(OriginMax));
                }
            }
        }

        public Length OriginMin
        {
            get { return originMin; }
            private set
            {
                if (originMin != value)
                {
                    originMin = value;
                    OnPropertyChanged(nameof(OriginMin));
                }
            }
        }

        /// <summary>
        /// Min and max are both zero here and for tilt and Z, which pins those origin values to
        /// zero.
        /// </summary>
        public Angle OriginRMax { get; } = Angle.FromDegrees(0);

        public Angle OriginRMin { get; } = Angle.FromDegrees(0);

        public Angle OriginTiltMax { get; } = Angle.FromDegrees(0);

        public Angle OriginTiltMin { get; } = Angle.FromDegrees(0);

        public Length OriginZMax { get; } = Length.FromMeters(0);

        public Length OriginZMin { get; } = Length.FromMeters(0);

        public event EventHandler TileHfwLimitsChanged;

        public event EventHandler ColumnsLimitsChanged;

        public event EventHandler RowsLimitsChanged;

        public event EventHandler OriginLimitsChanged;

        public event EventHandler OriginZLimitsChanged;
        
        public event EventHandler OriginRLimitsChanged;
        
        public event EventHandler OriginTiltLimitsChanged;

        private void MicroscopeManager_CurrentHfwLimitsChanged(object sender, EventArgs e)
        {
            UpdateCurrentHfwLimits();
        }

        private void MicroscopeManager_StageGeometryChanged(object sender, EventArgs e)
        {
            UpdateStageLimits();
        }

        /// <summary>
        /// The mapping crosses over: the column cap depends on Rows and the row cap on Columns, so
        /// Rows × Columns stays within TilesMax.
        /// </summary>
        private void Layer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ITileLayer.Rows))
            {
                UpdateColumnsLimits();
            }

            if (e.PropertyName == nameof(ITileLayer.Columns))
            {
                UpdateRowsLimits();
            }
        }

        /// <summary>
        /// Only the X components of the stage min and max are used, giving a single origin range.
        /// Without a manager or stage limits the range is -1 m to 1 m. OriginLimitsChanged is
        /// raised on every call, even when the values did not change.
        /// </summary>
        private void UpdateStageLimits()
        {
            if (microscopeManager?.StageLimits != null)
            {
                OriginMin = microscopeManager.StageLimits.Min.X.Value;
                OriginMax = microscopeManager.StageLimits.Max.X.Value;
            }
            else
            {
                OriginMax = Length.FromMeters(1);
                OriginMin = Length.FromMeters(-1);
            }

            OnOriginLimitsChanged();
        }

        private void UpdateCurrentHfwLimits()
        {
            CurrentHfwLimits = microscopeManager?.HfwLimits ?? HfwLimits;
        }

        private void UpdateTileHfwLimits()
        {
            // Reads the fixed HfwLimits, not CurrentHfwLimits, and runs only from the constructor,
            // so these stay at 1 µm to 6 mm. TileHfwLimitsChanged is raised once, after both
            // setters.
            TileHfwMin = Length.FromMeters(HfwLimits.Min);
            TileHfwMax = Length.FromMeters(HfwLimits.Max);
            TileHfwLimitsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateRowsLimits()
        {
            // Integer division rounds down: TilesMax 10000 with 30 columns gives RowsMax 333, and
            // 333 × 30 = 9990 stays within the cap.
            RowsMax = TilesMax / (uint)layer.Columns;
        }

        private void UpdateColumnsLimits()
        {
            // With 10000 tiles and 20 rows this gives ColumnsMax 500.
            ColumnsMax = TilesMax / (uint)layer.Rows;
        }        

        private void OnOriginLimitsChanged()
        {
            OriginLimitsChanged?.Invoke(this, EventArgs.Empty);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not consulted, since the only thing released is the managed
        /// event subscriptions.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            layer.PropertyChanged -= Layer_PropertyChanged;

            if (microscopeManager != null)
            {
                microscopeManager.HfwLimitsChanged -= MicroscopeManager_CurrentHfwLimitsChanged;
                microscopeManager.StageGeometryChanged -= MicroscopeManager_StageGeometryChanged;
            }
        }
    }
}
