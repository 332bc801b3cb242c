/*
 * Wraps listing the files in a folder by search pattern and reading a whole file as text.
 */
namespace NanominService.Core.Services.FileSystemService
{
    public interface IFileSystemService
    {
        string[] GetFilesInDirectory(string path, string searchPattern);
        string ReadAllText(string path);
    }
}
