/*
 * A reader that tries one XML node against a shared reading context and returns a bool.
 */
namespace Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService
{
    using System.Xml;

    public interface IZenvetoDataReader
    {
        bool TryRead(XmlNode xmlNode, IZenvetoDataReaderContext context);
    }
}
