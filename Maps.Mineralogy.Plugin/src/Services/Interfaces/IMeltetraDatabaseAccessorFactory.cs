/*
 * Creates a Meltetra database accessor, with no arguments needed.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMeltetraDatabaseAccessorFactory
    {
        IMeltetraDatabaseAccessor Create();
    }
}
