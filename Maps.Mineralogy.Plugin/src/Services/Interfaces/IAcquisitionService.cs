/*
 * Runs acquisition over a tile layer with SEM-specific settings. It takes a cancellation token and
 * a status-text callback, and returns a string for each element.
 */
using System.Collections.Generic;
using System.Threading;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Acquisition;
using Maps.Plugins.Interfaces;
using Element = Maps.Mineralogy.Plugin.Common.Element;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IAcquisitionService
    {
        Dictionary<Element, string> Acquire(ITileLayer tileSet,
            ISemSpecificSettings semSpecificSettings,
            CancellationToken cancellationToken,
            System.Action<string> onStatusChanged);
    }
}
