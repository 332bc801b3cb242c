/*
 * Exposes the static MapsBsePyramidInfo file name and its relative-path save and read calls
 * through the INanominBsePyramidInfo instance interface, adding no logic of its own.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using Rendario.Applications.SelveLix.BasicTypes;

    using global::Maps.Mineralogy.Plugin.Services.Interfaces;

    public class NanominBsePyramidInfo : INanominBsePyramidInfo
    {
        public  string NanominBsePyramidInfoFileName { get { return MapsBsePyramidInfo.SavedFileName; } }
        public void SaveRelativePath(string datadir, string relativePath)
        {
            MapsBsePyramidInfo.SaveRelativePath(datadir, relativePath);
        }
        public string ReadRelativePath(string datadir)
        {
            return MapsBsePyramidInfo.ReadRelativePath(datadir);
        }
    }
}
