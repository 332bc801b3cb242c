/*
 * Holds the EDS count statistics for one tile layer: the layer's Guid, the detector dead time, and
 * an EdsCounts container for tile and tile set counts. The constructor creates that container, and
 * the EdsCounts property can never be reassigned.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Maps.Common.Types;
using Maps.Plugin.ChemiSem.Manager.Eds_parameters;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;

// ReSharper disable once CheckNamespace
namespace Maps.Plugin.ChemiSem.Manager.Eds_statistics
{
    public class EdsCountStatistics : IEdsCountStatistics
    {
        private double detectorDeadTime;

        /// <summary>
        /// A null tileLayer gives Guid.Empty. Otherwise the layer's Guid is copied once at
        /// construction and is not tracked afterwards. Dead time starts at 0.
        /// </summary>
        public EdsCountStatistics(ITileLayer tileLayer = null)
        {
            if (tileLayer != null)
            {
                TileLayerGuid = tileLayer.Guid;
            }
            else
            {
                TileLayerGuid = Guid.Empty;
            }

            EdsCounts = new EdsCounts();
            DetectorDeadTime = 0;
        }

        public Guid TileLayerGuid { get; set; }

        public double DetectorDeadTime
        {
            get => detectorDeadTime;
            set
            {
                // The field is written only when DoubleEqualsWithPrecision, called with 2, reports
                // the stored and new values as different.
                if (!detectorDeadTime.DoubleEqualsWithPrecision(value, 2))
                {
                    detectorDeadTime = value;
                }
            }
        }

        public IEdsCounts EdsCounts { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling member's name when propertyName is omitted.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
