/*
 * Edits the acquisition parameters of one Phenom tile layer, fetched or created from the data
 * cache. The properties read and write those parameters. The resolution and tile field width
 * setters also push the new value onto the tile layer itself. Any change to the parameters,
 * whether made here or elsewhere, refreshes every property, which keeps derived values current.
 * For example, pixel size is the field width divided by the pixel width: 0.0001 m over 1000 pixels
 * gives 1e-7 m. The parameter handler is removed on disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Services.Layers.DataCache;
using Maps.Plugins.ViewModels;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// The acquisition settings of the selected Phenom tile set: field width (micrometres), scan
    /// resolution, frames, brightness and contrast, kept in the tile set's parameters.
    /// </summary>
    public class TileSetEditViewModel : ViewModelBase
    {
        private readonly PhenomMicroscopeManager microscopeManager;
        private readonly PhenomTileLayerManager tileLayerManager;
        private readonly ITileLayer tileLayer;
        private readonly PhenomAcquisitionParameters parameters;

        public TileSetEditViewModel(PhenomMicroscopeManager microscopeManager, PhenomTileLayerManager tileLayerManager, IServiceLocator serviceLocator,
            ITileLayer tileLayer, ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache)
        {
            this.microscopeManager = microscopeManager;
            this.tileLayerManager = tileLayerManager;
            this.tileLayer = tileLayer;
            parameters = tileLayerDataCache.GetOrCreateParameters(tileLayer);
            parameters.PropertyChanged += Parameters_PropertyChanged;
        }

        public string Name => tileLayer.DisplayName;

        /// <summary>
        /// Without a microscope manager, or when it has no list, the tile set's own resolution is
        /// offered as the only choice, so the current value still has a matching entry.
        /// </summary>
        public IList<ScanResolution> ScanResolutions =>
            microscopeManager?.AvailableResolutions ?? new List<ScanResolution> { parameters.Resolution };

        public ScanResolution ScanResolution
        {
            get => parameters.Resolution;
            set
            {
                parameters.Resolution = value;
                // The layer keeps its own pixel dimensions, so it is updated together with the
                // parameters.
                tileLayer.SetScanResolution(value.Width, value.Height);
            }
        }

        public Parameter<int> ScanFrames
        {
            // Null when the stored count is not in the list. For example, a count of 3 leaves
            // nothing selected.
            get => AvailableDataBindings.FramesList.FirstOrDefault(p => p.Value == parameters.FrameCount);
            set
            {
                // Null or non-positive counts are ignored, and the previous count is kept.
                if (value != null && value.Value > 0)
                    parameters.FrameCount = value.Value;
            }
        }

        /// <summary>
        /// Field width of one tile in micrometres.
        /// </summary>
        public double HFW
        {
            // The field width is stored in metres. A stored 0.0001 shows as 100, and typing 250
            // stores 0.00025.
            get => parameters.Hfw * 1e6;
            set
            {
                parameters.Hfw = value * 1e-6;
                // The layer gets the same width as a Length, and TotalHFW is read back from the
                // layer.
                tileLayer.TileHfw = Length.FromMeters(parameters.Hfw);
            }
        }

        /// <summary>
        /// Field width of the whole tile set in micrometres.
        /// </summary>
        public double TotalHFW => tileLayer.TotalHfw.Micrometers;

        /// <summary>
        /// Width of a pixel in metres.
        /// </summary>
        public double PixelSize => parameters.Resolution == null || parameters.Resolution.Width == 0 ? 0 : parameters.Hfw / parameters.Resolution.Width;

        public double Brightness
        {
            get => parameters.Brightness;
            set => parameters.Brightness = value;
        }

        public double Contrast
        {
            get => parameters.Contrast;
            set => parameters.Contrast = value;
        }

        /// <summary>
        /// Every parameter change refreshes all properties, including derived ones such as
        /// PixelSize and TotalHFW.
        /// </summary>
        private void Parameters_PropertyChanged(object sender, PropertyChangedEventArgs e) => OnPropertyChanged(string.Empty);

        protected override void OnDispose(bool disposing)
        {
            parameters.PropertyChanged -= Parameters_PropertyChanged;
        }
    }
}
