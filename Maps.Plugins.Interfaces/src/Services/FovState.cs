namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// The numeric values are explicit, so existing values must not be renumbered.
    /// </summary>
    public enum FovState
    {
        Normal = 0, // This state indentifies the overlap between the different tiles
        Invalid = 1, // This indicates a problem when communicating with the microscope
        Disabled = 2   // This indicates an area that cannot be acquired
    }
}
