/*
 * Saves and reads a relative BSE pyramid path within a data directory, next to an info file whose
 * name it exposes.
 */
namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface INanominBsePyramidInfo
    {
        string NanominBsePyramidInfoFileName { get; }
        void SaveRelativePath(string datadir, string relativePath);
        string ReadRelativePath(string datadir);
    }
}
