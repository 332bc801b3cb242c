using System.ComponentModel;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager
{
    /// <summary>
    /// The role of a preset template; Factory marks the templates shipped with the application.
    /// Template, the default, is a template with no preset role given.
    /// </summary>
    public enum PresetType
    {
        [Description("Template")] Template,
        [Description("None")] None,
        [Description("Factory")] Factory,
        [Description("Search")] Search,
        [Description("Exposure")] Exposure,
        [Description("Standard Exposure")] StandardExposure,
        [Description("Imaging")] Imaging,
        [Description("Diffraction")] Diffraction,
        [Description("Limited Imaging")] LimitedImaging,
        [Description("Prioritized Imaging")] PrioritizedImaging
    }

    /// <summary>
    /// Template plug-in parameters that carry a preset role.
    /// </summary>
    public interface IPresetParameters
    {
        PresetType PresetType { get; set; }
    }
}
