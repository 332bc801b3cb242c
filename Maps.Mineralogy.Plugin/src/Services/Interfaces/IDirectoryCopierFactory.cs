/*
 * Creates a copier that is bound to one source directory and one destination directory.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IDirectoryCopierFactory
    {
        IDirectoryCopier Create(string sourceDirectory, string destinationDirectory);
    }
}
