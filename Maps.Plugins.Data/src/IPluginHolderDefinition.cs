using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Data.Holder
{
    /// <summary>
    /// A holder definition that knows the definition file it was read from.
    /// </summary>
    public interface IPluginHolderDefinition : IHolderDefinition
    {
        string OriginalDefinitionXmlFilePath { get; set; }
    }
}
