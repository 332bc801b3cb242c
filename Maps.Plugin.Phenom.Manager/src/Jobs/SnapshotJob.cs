/*
 * Single-image acquisition job that uses the microscope. Its optional stage position and
 * acquisition parameters are plain settable properties for the caller to fill.
 */
using Maps.Common.PerseusBase;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugin.Phenom.Manager.Jobs
{
    public class SnapshotJob : AcquisitionJobBase, ISnapshotJob
    {
        public Position? StagePosition { get; set; }

        public PhenomAcquisitionParameters AcquisitionParameters { get; set; }

        public SnapshotJob()
        {
            UsesMicroscope = true;
            DisplayName = "Snapshot";
        }
    }
}
