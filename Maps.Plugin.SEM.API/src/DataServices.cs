using System.ComponentModel;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.SEM.API.DataServices
{
    /// <summary>
    /// The SEM plug-in's acquisition parameters of a tile set or template, as other plug-ins read and set them.
    /// </summary>
    public interface ISemApiAcquisitionParameters : INotifyPropertyChanged, System.IDisposable
    {
        uint NumberOfFrames { get; set; }

        double DwellTimeInSeconds { get; set; }

        ScanResolution ScanResolution { get; set; }
    }
}
