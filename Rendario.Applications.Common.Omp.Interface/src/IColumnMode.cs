namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IColumnMode
    {
        OpticalMode OpticalMode { get; }
        ProbeMode ProbeMode { get; }
    }
}

namespace Rendario.Applications.Common.Omp.Interface.Types
{
    /// <summary>
    /// A column mode as the application sees it: the optical mode and the probe mode.
    /// </summary>
    public class OmpColumnMode : IColumnMode
    {
        public OpticalMode OpticalMode { get; set; }
        public ProbeMode ProbeMode { get; set; }
    }
}
