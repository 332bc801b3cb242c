/*
 * Serialises database writes by queuing them as actions on one background message pump, which the
 * constructor starts; callers can block until the queue drains or stop the pump asynchronously.
 */
using System;
using System.Threading.Tasks;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database
{
    public class DbReadWriteSynchroniser : IDbReadWriteSynchroniser
    {
        private readonly BackgroundMessagePump _backgroundWriter;
        public DbReadWriteSynchroniser()
        {
            _backgroundWriter = new BackgroundMessagePump();
            _backgroundWriter.Start();
        }

        public void ScheduleWriteTask(Action action)
        {
            _backgroundWriter.AddWork(action);
        }

        public Task Stop()
        {
            return _backgroundWriter.StopAsync();
        }

        public void BlockUntilWritesFinished()
        {
            _backgroundWriter.BlockUntilEmpty();
        }
    }
}
