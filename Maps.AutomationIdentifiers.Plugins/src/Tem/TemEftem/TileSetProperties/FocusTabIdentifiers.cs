/*
 * Declares compile-time string constants for a focus tab and its controls. Each value joins the
 * results of nameof for Tem, TemEftem, the class and the member, with no separator between the
 * parts. Because every part comes from a name, renaming the namespace, the class or a member
 * changes the string. Code compiled against the old const keeps the old value until it is rebuilt.
 */
namespace Maps.AutomationIdentifiers.Plugins.Tem.TemEftem.TileSetProperties
{
    /// <summary>
    /// nameof yields only the final identifier, so FocusTab evaluates to
    /// TemTemEftemFocusTabIdentifiersFocusTab and does not hold the full namespace path.
    /// </summary>
    public static class FocusTabIdentifiers
    {
        public const string FocusTab = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(FocusTab); //// Specific to EftemTileSetControl.xaml tab

        //// Specific to FocusTab section of EftemTileSetControl.xaml
        public const string FocusMethodComboBox = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(FocusMethodComboBox);
        public const string NominalDefocusTextBox = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(NominalDefocusTextBox);
        public const string ObjectiveLensTextBox = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(ObjectiveLensTextBox);
        public const string FocusTextBox = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(FocusTextBox);
        public const string StageZTextBox = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(StageZTextBox);
        public const string GetButton = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(GetButton);
        /// <summary>
        /// The three toggle values differ only by the digit in the member name, for example
        /// TemTemEftemFocusTabIdentifiersSetFocus2ToggleButton.
        /// </summary>
        public const string SetFocus1ToggleButton = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(SetFocus1ToggleButton);
        public const string SetFocus2ToggleButton = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(SetFocus2ToggleButton);
        public const string SetFocus3ToggleButton = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(SetFocus3ToggleButton);
        public const string FromMicroscopeButton = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(FromMicroscopeButton);
        public const string ToMicroscopeButton = nameof(Tem) + nameof(TemEftem) + nameof(FocusTabIdentifiers) + nameof(ToMicroscopeButton);
    }
}
