/*
 * Asynchronously builds the element concentration entries for a layer and a tile.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IElementConcentrationService
    {
        Task<List<IElementConcentrationDefinition>> ConstructElementListEntries(ILayer layer, ITile tile);
    }
}
