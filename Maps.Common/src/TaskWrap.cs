using System;
using System.Threading.Tasks;

namespace Maps.Common.Types
{
    /// <summary>
    /// Starts background tasks; a seam so that callers can be given another way to run them.
    /// </summary>
    public interface ITaskWrap
    {
        Task StartNew(Action action);
    }

    public class TaskWrap : ITaskWrap
    {
        public Task StartNew(Action action) => Task.Factory.StartNew(action);
    }
}
