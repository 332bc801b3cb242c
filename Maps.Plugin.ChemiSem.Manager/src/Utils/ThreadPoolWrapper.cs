/*
 * Queues the given callback on the shared .NET thread pool, exposed through IThreadPoolWrapper.
 */
using System.Threading;
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Utils
{
    public class ThreadPoolWrapper : IThreadPoolWrapper
    {
        public void RunJobFromThreadPool(WaitCallback waitCallback)
        {
            ThreadPool.QueueUserWorkItem(waitCallback);
        }
    }
}
