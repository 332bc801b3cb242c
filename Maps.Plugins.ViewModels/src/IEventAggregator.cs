namespace Maps.Plugins.ViewModels.Messaging
{
    /// <summary>
    /// The host's message hub: a published message goes to the host's handlers of its type.
    /// </summary>
    public interface IEventAggregator
    {
        void PublishOnCurrentThread(object message);
    }
}
