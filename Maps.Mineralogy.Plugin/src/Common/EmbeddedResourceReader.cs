/*
 * Reads a text resource embedded in the plugin assembly, given its name relative to the resources
 * folder.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;
using System.IO;
using System.Reflection;

namespace Maps.Mineralogy.Plugin.Common
{
    public class EmbeddedResourceReader : IEmbeddedResourceReader
    {
        private const string resourcesPrefix = "Maps.Mineralogy.Plugin.Resources";
        private readonly Assembly mineralogyPluginAssembly;

        public EmbeddedResourceReader()
        {
            // The assembly comes from the runtime type, so a subclass defined elsewhere would
            // search its own assembly instead.
            this.mineralogyPluginAssembly = Assembly.GetAssembly(GetType());
        }

        public string ReadAllTextFromEmbeddedFile(string resourceName)
        {
            // A name of "x.json" is looked up as "Maps.Mineralogy.Plugin.Resources.x.json".
            using (var stream = mineralogyPluginAssembly.GetManifestResourceStream($"{resourcesPrefix}.{resourceName}"))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
