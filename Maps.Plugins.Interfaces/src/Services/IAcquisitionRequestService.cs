/*
 * Requests acquisition, queueing or dequeueing for a set of tile-set layers, named by Guid. Each
 * call takes any number of Guids at once.
 */
using Maps.Plugins;
using Maps.Plugins.Interfaces;
using System;
using System.Collections.Generic;
namespace Maps.Plugins.Interfaces.Services
{
    public interface IAcquisitionRequestService
    {
        void RequestAcquisition(IEnumerable<Guid> tileSetLayerGuids);
        void RequestQueue(IEnumerable<Guid> tileSetLayerGuids);
        void RequestDequeue(IEnumerable<Guid> tileSetLayerGuids);
    }
}
