/*
 * Defines two string constants for a Velox setup control, built from nameof parts, so
 * SetupTabControl equals VeloxSetupTabIdentifiersSetupTabControl.
 */
namespace Maps.AutomationIdentifiers.Plugins.Velox
{
    public static class SetupTabIdentifiers
    {
        //// Specific to VeloxSetupControl.xaml
        public const string SetupTabControl = nameof(Velox) + nameof(SetupTabIdentifiers) + nameof(SetupTabControl);
        public const string EdsAcquisitionCheckBox = nameof(Velox) + nameof(SetupTabIdentifiers) + nameof(EdsAcquisitionCheckBox);
    }
}
