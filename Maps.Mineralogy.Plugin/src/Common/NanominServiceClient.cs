/*
 * A duplex WCF client for INanominService that sends the service's callbacks to the given callback
 * instance over the given binding and address.
 */
using NanominService.Interface;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Maps.Mineralogy.Plugin.Common
{
    public class NanominServiceClient : DuplexClientBase<INanominService>
    {
        public NanominServiceClient(object callbackInstance, Binding binding, EndpointAddress remoteAddress)
            : base(callbackInstance, binding, remoteAddress) { }
    }
}
