/*
 * Supplies fixed values for a factory mineralogy template and wraps the caller's tile set
 * template, whose tile layer pixel format the constructor overwrites with Gray16.
 */
using System.Drawing;
using Maps.Plugin.SEM.API.Services.Interfaces;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Template
{
    public class MineralogyFactoryTemplateSettings : ISemFactoryTemplateCreateParameters
    {
        /// <summary>
        /// The template object is kept by reference, so the pixel format change is seen by
        /// everything else holding the same template.
        /// </summary>
        public MineralogyFactoryTemplateSettings(ITileSetTemplate tileSetTemplate)
        {
            this.TileSetTemplate = tileSetTemplate;
            //Gray16 is set over Default here so this pixel format is picked up by BSE calibration.
            this.TileSetTemplate.TileLayer.PixelFormat = System.Windows.Media.PixelFormats.Gray16;
        }

        public ITileSetTemplate TileSetTemplate { get; }

        public string DesiredTemplateName
        {
            get
            {
                return  "Factory Mineralogy Template";
            }
        }

        public Size ScanResolution
        {
            get
            {
                // With 2048 pixels across the 1024 µm field below, each pixel is 0.5 µm wide (1024
                // / 2048).
                return new Size(2048, 1768);
            }
        }

        public double TileHfwInMicrons
        {
            get
            {
                // Each getter here returns a constant, so every instance reports the same
                // acquisition settings whatever template it wraps.
                return 1024;
            }
        }

        public double DwellTimeInMicoSeconds
        {
            get
            {
                return 3;
            }
        }

        public TileAcquisitionOrder TileAcquisitionOrder
        {
            get
            {
                return TileAcquisitionOrder.Serpentine;
            }
        }

        public bool PerformAutoFocusOnFirstTile
        {
            get
            {
                return true;
            }
        }
    }
}
