/*
 * Builds a service connection object for a given connection point string.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IBrukerServiceConnectionFactory
    {
        IBrukerServiceConnection CreateBrukerServiceConnection(string connectionPoint);
    }
}
