/*
 * Contract that reports whether a process for a given executable name is running.
 */
namespace Welteren.Utils.Common.System
{
    public interface IProcessLocator
    {
        bool IsProcessRunning(string executableName);
    }
}
