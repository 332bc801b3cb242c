/*
 * Starts an action in a new task and returns that Task, so callers can wait on it.
 */
using System;
using System.Threading.Tasks;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface ITaskWrapper
    {
        Task StartNew(Action actionToPerformInNewTask);
    }
}
