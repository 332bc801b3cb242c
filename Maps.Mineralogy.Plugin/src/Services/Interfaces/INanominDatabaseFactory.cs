/*
 * Creates a Nanomin database in a directory, or checks whether its database file exists there.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface INanominDatabaseFactory
    {
        INanominDatabase Create(string directory);
        bool DatabaseFileExists(string directory);
    }
}
