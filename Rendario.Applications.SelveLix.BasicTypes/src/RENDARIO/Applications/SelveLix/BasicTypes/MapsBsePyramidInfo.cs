/*
 * Saves a relative path as text in BsePath.txt inside a data folder and reads it back, trimmed of
 * surrounding whitespace; reading returns null when the file is absent.
 */
using System.IO;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    public class MapsBsePyramidInfo
    {
        public static string SavedFileName { get; } = "BsePath.txt";
        public static string BsePyramidFolder { get; } = "BSE";

        public static void SaveRelativePath(string dataPath, string relativeBsePath)
        {
            File.WriteAllText(Path.Combine(dataPath, SavedFileName), relativeBsePath);
        }

        public static string ReadRelativePath(string path)
        {
            var filePath = Path.Combine(path, SavedFileName);
            return File.Exists(filePath) ? File.ReadAllText(filePath).Trim() : null;
        }
    }
}
