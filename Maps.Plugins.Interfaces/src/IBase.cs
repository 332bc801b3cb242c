namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// What every named object of a project has: its display name (layers, jobs ...).
    /// </summary>
    public interface IBase
    {
        string DisplayName { get; }
    }
}
