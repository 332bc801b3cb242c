/*
 * Converts a given path string to its UNC form.
 */
namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface INetworkToUncPathConverter
    {
        string Convert(string originalPath);
    }
}
