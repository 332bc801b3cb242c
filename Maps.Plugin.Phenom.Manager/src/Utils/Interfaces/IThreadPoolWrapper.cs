using System.Threading;

namespace Maps.Plugin.Phenom.Manager.Utils.Interfaces
{
    /// <summary>
    /// Interface for the thread pool wrapper.
    /// </summary>
    public interface IThreadPoolWrapper
    {
        /// <summary>
        /// Queue the wait callback in the system thread pool.
        /// </summary>
        /// <param name="waitCallback"> The wait callback. </param>
        void RunJobFromThreadPool(WaitCallback waitCallback);
    }
}
