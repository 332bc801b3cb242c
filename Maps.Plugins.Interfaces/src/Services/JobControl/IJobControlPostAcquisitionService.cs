namespace Maps.Plugins.Interfaces.Services.JobControl;

/// <summary>
/// The JobControl can be extended with additional plugins that will allow to enable/disable post acquisitions for each plugin.
/// </summary>
public interface IJobControlPostAcquisitionService
{
    /// <summary>
    /// Register post acquisition.
    /// </summary>
    /// <param name="postAcquisitionProcessName">Name of the post acquisition.</param>
    /// <param name="pluginGuid">Plugin GUID of the plugin which is registering this post acquisition.</param>
    /// <param name="postAcquisitionActivationCallback">The callback which will be used when this post acquisition activation changes.</param>
    void RegisterPostAcquisition(string postAcquisitionProcessName, Guid pluginGuid, Func<bool?, bool> postAcquisitionActivationCallback);

    /// <summary>
    /// Notifies the change of post acquisition activation (if it has been modified).
    /// </summary>
    /// <param name="postAcquisitionEventArgs">The updated version of post acquisition event args.</param>
    void NotifyPostAcquisitionActivationChanged(PostAcquisitionEventArgs postAcquisitionEventArgs);

    /// <summary>
    /// Unregisters post acquisition.
    /// </summary>
    /// <param name="postAcquisitionProcessName">Name of the post acquisition.</param>
    /// <param name="pluginGuid">Plugin GUID of the plugin.</param>
    void UnregisterPostAcquisition(string postAcquisitionProcessName, Guid pluginGuid);
}
