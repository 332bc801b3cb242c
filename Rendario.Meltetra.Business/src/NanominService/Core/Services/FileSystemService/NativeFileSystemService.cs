/*
 * Implements the file system abstraction by passing each call straight to the System.IO Directory
 * and File methods, so any exceptions they raise reach the caller unchanged.
 */
using System.IO;

namespace NanominService.Core.Services.FileSystemService
{
    public class NativeFileSystemService : IFileSystemService
    {
        public string[] GetFilesInDirectory(string path, string searchPattern)
        {
            return Directory.GetFiles(path, searchPattern);
        }

        public string ReadAllText(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
