using System;
using System.Drawing;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.SEM.API.Types
{
    /// <summary>An image file the SEM plug-in acquired for one channel of a tile.</summary>
    public interface ISemImage
    {
        string FullFilePath { get; }

        int ChannelIndex { get; }
    }

    public class SemImage : ISemImage
    {
        public SemImage(string fullFilePath, int channelIndex)
        {
            FullFilePath = fullFilePath;
            ChannelIndex = channelIndex;
        }

        public string FullFilePath { get; }

        public int ChannelIndex { get; }
    }

    public enum AutoFunctionFrequency
    {
        BeforeTileSetAcquisition,
        BeforeTileAcquisition
    }

    public enum SemAcquisitionResult
    {
        Finished,
        Stopped,
        Failed
    }

    /// <summary>Microscope actions the SEM plug-in offers to auto functions.</summary>
    public interface ICommonActions
    {
        void DriveStage(Position position);

        /// <summary>
        /// Scans a reduced area of <paramref name="pixels"/> around <paramref name="center"/> (relative 0..1
        /// of the scan field at <paramref name="scanResolution"/>) and returns the path of the image file.
        /// </summary>
        string AcquireReduceAreaImage(System.Windows.Point center, Size scanResolution, Size pixels, TimeSpan dwellTime);
    }
}
