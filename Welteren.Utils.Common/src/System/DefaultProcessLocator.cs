using System.Linq;
using System.Diagnostics;

namespace Welteren.Utils.Common.System
{
    /// <summary>
    /// A class that uses default library implement to match if a process is running
    /// </summary>
    public class DefaultProcessLocator : IProcessLocator
    {
        /// <summary>
        /// Stateless, so one shared instance serves every caller.
        /// </summary>
        private static readonly DefaultProcessLocator Locator = new DefaultProcessLocator();

        public static IProcessLocator Instance => Locator;

        /// <summary>
        /// For a given process name return if it is already running, otherwise return false
        /// </summary>
        /// <param name="executableName"></param>
        /// <returns></returns>
        public bool IsProcessRunning(string executableName)
        {
            // The name must be given without the .exe extension, as Process.GetProcessesByName
            // expects.
            return Process.GetProcessesByName(executableName).Any();
        }

    }
}
