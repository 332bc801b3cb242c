namespace UnifiedUI.Theme.Palettes
{
    /// <summary>
    /// Resource keys of the theme's colours.
    /// </summary>
    public static class UnifiedUIColors
    {
        public const string BackgroundColor = "UnifiedUI.BackgroundColor";

        public const string ForegroundColor = "UnifiedUI.ForegroundColor";
    }
}
