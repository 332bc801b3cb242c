/*
 * Observable count statistics tied to a tile layer Guid, holding the detector dead time and a
 * container for tile and tile set counts.
 */
using System;
using System.ComponentModel;
using Maps.Plugin.ChemiSem.Manager.Eds_statistics;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsCountStatistics : INotifyPropertyChanged
    {
        Guid TileLayerGuid { get; set; }

        double DetectorDeadTime { get; set; }
        
        IEdsCounts EdsCounts { get; }
    }
}
