/*
 * Abstracts the two file operations needed: listing matching files and reading a file as text.
 */
namespace NanominService.Core.Services.FileSystemService
{
    public interface IFileSystemService
    {
        string[] GetFilesInDirectory(string path, string searchPattern);
        string ReadAllText(string path);
    }
}
