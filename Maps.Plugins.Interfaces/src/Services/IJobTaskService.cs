using Maps.Common.PerseusBase;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// An overview of the various background threads can be obtained by the user by opening the Maps Background Tasks window via the "jobs" icon
    /// in the very bottom right of the Maps main window. Some tasks just run as long as the Maps client is open, like phase mapping for instance.
    /// Other tasks need to be stopped once they have finished, like rendering an image or starting a stage motion. The plugin developer may
    /// add and remove those background threads by calling AddBackgroundLayerTask at the beginning and RemoveBackgroundLayerTask at the end of the thread.
    /// </summary>
    public interface IJobTaskService
	{
		/// <summary>
		/// Creates a task that can then be registered with AddBackgroundLayerTask, and must be
		/// removed with RemoveBackgroundTask when it ends. A task that throws marks its layer as
		/// failed, and deleting the layer or closing the project cancels it.
		/// </summary>
		IJobTask CreateTask();

        /// <summary>
        /// Sets a Background layer, task combination in the background layer task list. The task would be cancelled if
        /// the layer gets deleted or the project closed
        /// If a layer gets selected on the Maps background task window, the corresponding tasks get selected as well. Clicking
        /// on the task cancel button cancels the task and removes it from the background task list.
        /// Should the task throw an exception the layer gets marked as failed
        /// </summary>
        /// <param name="layer">being related to the task the background task should be bound</param>
        /// <param name="task">registered task</param>
        void AddBackgroundLayerTask(ILayer layer, IJobTask task);

        /// <summary>
        /// Removes a task from the background listfor a given layer
        /// </summary>
        /// <param name="task">being related to the task the background task should be bound</param>
        void RemoveBackgroundTask(IJobTask task);

        ///<summary>
        /// Returns all background layers being related to the task 
        /// for a given layer. If there is no task the method returns with an empty list.
        /// </summary>
        /// <param name="layer">given layer</param>
        /// <returns>list of background task  associated with the given layer</returns>
        System.Collections.Generic.IList<IJobTask> GetBackgroundLayerTasks(ILayer layer);
    }
}
