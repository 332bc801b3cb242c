/*
 * Picks the folder that holds the BSE image pyramid for a data folder. Both public methods try the
 * same two locations first. The first is a fixed subfolder, used if it exists on disk. The second
 * is a relative path read from the data folder. Because of this, both methods return the same path
 * whenever either location is found. They differ only in the fallback: the pyramid directory is
 * the "0" subfolder of the maps output directory.
 */
using System.IO;

namespace Rendario.Applications.SelveLix.Database
{
    public class BsePyramid
    {
        public static string MapsOutputDirectory(string dataFolder, string tileSetId)
        {
            if (IsLatestMaps(dataFolder, out var returnValue))
            {
                return returnValue;
            }

            if (IsPreviousMapsDataset(dataFolder, out var legacyLocation))
            {
                return legacyLocation;
            }

            // Fallback name built from the tile set id, e.g. dataFolder "D:\data" and tileSetId
            // "7" give "D:\data\BseImage-7".
            return Path.Combine(dataFolder, "BseImage-" + tileSetId);
        }

        public static string PyramidDirectory(string dataFolder, string tileSetId)
        {
            if (IsLatestMaps(dataFolder, out var returnValue))
            {
                return returnValue;
            }

            if (IsPreviousMapsDataset(dataFolder, out var legacyLocation))
            {
                return legacyLocation;
            }

            // Both earlier checks have already failed, so MapsOutputDirectory falls through to its
            // own fallback, e.g. "D:\data\BseImage-7\0".
            return Path.Combine(MapsOutputDirectory(dataFolder, tileSetId), "0");
        }

        private static bool IsLatestMaps(string dataFolder, out string returnValue)
        {
            returnValue = Path.Combine(dataFolder, BasicTypes.MapsBsePyramidInfo.BsePyramidFolder);
            // Only the folder's existence is tested; an empty folder still counts as the current
            // layout.
            var isLatestMaps = Directory.Exists(returnValue);
            return isLatestMaps;
        }

        private static bool IsPreviousMapsDataset(string dataFolder, out string returnValue)
        {
            var relativePath = Rendario.Applications.SelveLix.BasicTypes.MapsBsePyramidInfo.ReadRelativePath(dataFolder);
            if (relativePath != null)
            {
                // GetFullPath turns the joined path into an absolute one, resolving segments such
                // as "..".
                returnValue = Path.GetFullPath(Path.Combine(dataFolder, relativePath));
                return true;
            }

            // The empty string is only a placeholder; callers check the boolean result, not this
            // value.
            returnValue = "";
            return false;
        }
    }
}
