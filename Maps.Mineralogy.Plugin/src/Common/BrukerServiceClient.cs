namespace Maps.Mineralogy.Plugin.Common
{
    using BrukerService.Interface;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// The bruker service client
    /// </summary>
    /// <seealso cref="System.ServiceModel.DuplexClientBase{BrukerService.Interface.IBrukerService}" />
    public class BrukerServiceClient : DuplexClientBase<IBrukerService>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BrukerServiceClient" /> class.
        /// </summary>
        /// <param name="callbackInstance">The callback instance.</param>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public BrukerServiceClient(object callbackInstance, Binding binding, EndpointAddress remoteAddress) : base(callbackInstance, binding, remoteAddress)
        {
        }
    }
}
