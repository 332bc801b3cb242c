/*
 * Offers the live imaging source to the toolbar, along with two commands that are enabled while
 * the microscope manager reports a connection. Each command builds a new NavCam or snapshot job
 * and hands it to the acquisition job director fetched from the service locator.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugin.Phenom.Manager.Jobs;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// The Phenom toolbar: import a NavCam image and take a snapshot, each queued as a job on the
    /// host's acquisition queue while the microscope is connected.
    /// </summary>
    public class ToolbarViewModel : ViewModelBase
    {
        private readonly PhenomMicroscopeManager microscopeManager;
        private readonly IAcquisitionJobDirector acquisitionJobDirector;

        public ToolbarViewModel(PhenomMicroscopeManager microscopeManager, PhenomLiveImagingSource liveImagingSource, IServiceLocator serviceLocator)
        {
            this.microscopeManager = microscopeManager;
            LiveImagingSource = liveImagingSource;
            acquisitionJobDirector = serviceLocator.GetService<IAcquisitionJobDirector>();
            // Each run creates a new job object, so one click queues at most one job.
            ImportNavCamCommand = new MapsCommand(_ => Queue(new NavCamJob()), () => microscopeManager.IsConnected, "Phenom.ImportNavCam");
            TakeSnapshotCommand = new MapsCommand(_ => Queue(new SnapshotJob()), () => microscopeManager.IsConnected, "Phenom.TakeSnapshot");
        }

        public PhenomLiveImagingSource LiveImagingSource { get; }

        public MapsCommand ImportNavCamCommand { get; }

        public MapsCommand TakeSnapshotCommand { get; }

        private void Queue(IJob job)
        {
            // A job the director refuses is dropped, and the command gives no feedback.
            if (acquisitionJobDirector.CanQueueJob(job))
            {
                acquisitionJobDirector.QueueJob(job);
            }
        }
    }
}
