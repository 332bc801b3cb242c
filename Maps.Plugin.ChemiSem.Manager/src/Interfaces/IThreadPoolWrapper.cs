/*
 * Wraps queueing a WaitCallback onto the thread pool.
 */
using System.Threading;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IThreadPoolWrapper
    {
        void RunJobFromThreadPool(WaitCallback waitCallback);
    }
}
