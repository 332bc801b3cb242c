/*
 * Acquisition job that needs the microscope and is displayed as NavCam.
 */
namespace Maps.Plugin.Phenom.Manager.Jobs
{
    public class NavCamJob : AcquisitionJobBase
    {
        public NavCamJob()
        {
            UsesMicroscope = true;
            DisplayName = "NavCam";
        }
    }
}
