using System;
using System.Threading.Tasks;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
    /// <summary>
    /// A seam over Task.Factory.StartNew so callers can swap in their own task start.
    /// </summary>
    public class TaskWrapper : ITaskWrapper
    {
        /// <summary>
        /// StartNew calls Task.Factory.StartNew and returns a Task
        /// </summary>
        /// <param name="actionToPerformInNewTask">An Action to execute in a thread non-synchronously.</param>
        /// <returns>Task instance of executing actionToPerformInNewTask action</returns>
        public Task StartNew(Action actionToPerformInNewTask)
        {
            return Task.Factory.StartNew(actionToPerformInNewTask);
        }
    }
}
