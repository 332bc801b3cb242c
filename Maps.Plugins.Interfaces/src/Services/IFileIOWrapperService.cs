/*
 * Groups three file-system calls behind an interface that implementations must provide.
 */
namespace Maps.Plugins.Interfaces.Services
{
    public interface IFileIOWrapperService
    {
        bool CopyDirectory(string sourceDirectory, string destinationDirectory);
        string[] Directory_GetDirectories(string directory);
        string Path_GetFileName(string fileName);
    }
}
