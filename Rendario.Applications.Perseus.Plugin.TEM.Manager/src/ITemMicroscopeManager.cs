namespace Rendario.Applications.Perseus.Plugin.TEM.Manager
{
    /// <summary>
    /// The host's TEM microscope manager; the host hands it out only where a TEM is present.
    /// </summary>
    public interface ITemMicroscopeManager
    {
    }
}
