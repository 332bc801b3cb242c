/*
 * Declares reading an embedded resource's full text by resource name.
 */
namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IEmbeddedResourceReader
    {
        string ReadAllTextFromEmbeddedFile(string resourceName);
    }
}
