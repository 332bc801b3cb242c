/*
 * Defines string constants for a Velox settings control and its checkbox and opacity slider, each
 * joining Velox, the class name and the member name, for example
 * VeloxSettingsTabIdentifiersDefaultAdditiveOpacitySlider.
 */
namespace Maps.AutomationIdentifiers.Plugins.Velox
{
    public static class SettingsTabIdentifiers
    {
        //// Specific to VeloxSettingsControl.xaml
        public const string VeloxSettingsControl = nameof(Velox) + nameof(SettingsTabIdentifiers) + nameof(VeloxSettingsControl);
        public const string VeloxEnabledCheckbox = nameof(Velox) + nameof(SettingsTabIdentifiers) + nameof(VeloxEnabledCheckbox);
        public const string DefaultAdditiveOpacitySlider = nameof(Velox) + nameof(SettingsTabIdentifiers) + nameof(DefaultAdditiveOpacitySlider);
    }
}
