/*
 * Thin seam over the .NET thread pool, so callers queue work through an interface that can be
 * substituted.
 */
using Maps.Plugin.Phenom.Manager.Utils.Interfaces;
using System.Threading;

namespace Maps.Plugin.Phenom.Manager.Utils
{
    public class ThreadPoolWrapper : IThreadPoolWrapper
    {
        public void RunJobFromThreadPool(WaitCallback waitCallback)
        {
            ThreadPool.QueueUserWorkItem(waitCallback);
        }
    }
}
