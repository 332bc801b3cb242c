/*
 * Wrapper that reports whether a given path lies on a network drive.
 */
namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IDriveInfoWrap
    {
        bool IsNetworkPath(string path);
    }
}
