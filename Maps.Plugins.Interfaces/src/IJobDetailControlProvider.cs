using System.Windows.Controls;
using Maps.Common.PerseusBase;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Provides a control showing the details of a job
    /// </summary>
    public interface IJobDetailControlProvider : IPluginDescriptor
    {
        /// <summary>
        /// Only jobs this provider serves should be passed to its other methods.
        /// </summary>
        bool CanServe(IJob job);

        /// <summary>
        /// Sets the scheduled state on the job's children.
        /// </summary>
        void SetIsScheduledForChildren(IJob job, bool value);

        Control GetJobDetailControl(IJob job);
    }
}
