/*
 * Returns a new DataContractSerializerWrapper for the requested type on each call, so callers
 * obtain serializers only through the interface.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
    public class DataContractSerializerWrapperFactory : IDataContractSerializerWrapperFactory
    {
        public IDataContractSerializerWrapper<T> Create<T>()
        {
            return new DataContractSerializerWrapper<T>();
        }
    }
}
