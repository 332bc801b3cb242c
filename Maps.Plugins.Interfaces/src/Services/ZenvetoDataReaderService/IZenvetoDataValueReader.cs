/*
 * A reader that also yields a value of type T through a ref parameter.
 */
namespace Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService
{
    public interface IZenvetoDataValueReader<T> : IZenvetoDataReader
    {
        bool TryGetValue(ref T outValue);
    }
}
