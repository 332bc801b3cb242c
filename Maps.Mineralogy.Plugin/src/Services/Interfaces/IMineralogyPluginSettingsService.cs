/*
 * Exposes the mineralogy plugin settings through a single read-only property.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogyPluginSettingsService
    {
        IMineralogyPluginSettings Settings { get; }
    }
}
