/*
 * Creates a typed data-contract serializer wrapper for any type T.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IDataContractSerializerWrapperFactory
    {
        IDataContractSerializerWrapper<T> Create<T>();
    }
}
