/*
 * Declares generic saving and reading of one item to and from a file.
 */
namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IDataContractSerializerWrapper<T>
    {
        void Save(string file, T item);

        T Read(string file);
    }
}
