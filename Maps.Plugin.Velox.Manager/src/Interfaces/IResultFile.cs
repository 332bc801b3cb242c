namespace Maps.Plugin.Velox.Manager.Interfaces
{
    public interface IResultFile
    {
        /// <summary>
        /// A description for the file.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Path to the file.
        /// </summary>
        string File { get; }
    }
}
