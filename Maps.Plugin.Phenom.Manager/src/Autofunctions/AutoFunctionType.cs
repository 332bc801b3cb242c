namespace Maps.Plugin.Phenom.Manager.Autofunctions
{
    /// <summary>
    /// The auto function type.
    /// </summary>
    public enum AutoFunctionType
    {
        /// <summary>
        /// Auto focus.
        /// </summary>
        AutoFocus,

        /// <summary>
        /// Auto contrast and brightness.
        /// </summary>
        AutoContrastBrightness,
    }
}
