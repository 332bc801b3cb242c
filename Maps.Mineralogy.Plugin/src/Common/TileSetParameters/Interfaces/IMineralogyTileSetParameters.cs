/*
 * Declares a tile set's mineralogy parameters. It covers the EDS acquisition flag, the relative
 * BSE pyramid path and the acquisition, processing and reporting groups, with change notification
 * and copying from another instance.
 */
using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces
{
    public interface IMineralogyTileSetParameters : INotifyPropertyChanged
    {
        bool PerformEDSAcquisition { get; set; }

        string RelativePathToBseChannelPyramid { get; set; }

        IMineralogyAcquisitionParameters AcquisitionParameters { get; }

        IMineralogyProcessingParameters ProcessingParameters { get; }

        IMineralogyReportingParameters ReportingParameters { get; }

        void CopyFrom(IMineralogyTileSetParameters otherParameters);
    }
}
