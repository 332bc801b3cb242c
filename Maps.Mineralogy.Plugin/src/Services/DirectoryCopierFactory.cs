/*
 * Builds a new DirectoryCopier for each call, bound to the one source folder and one destination
 * folder given.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
    public class DirectoryCopierFactory : IDirectoryCopierFactory
    {
        public IDirectoryCopier Create(string sourceDirectory, string destinationDirectory)
        {
            return new DirectoryCopier(sourceDirectory, destinationDirectory);
        }
    }
}
