/*
 * Lookup tables mapping each map type, and each atomic number and map type pair, to a channel
 * Guid.
 */
using System;
using System.Collections.Generic;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IChannelTables
    {
        IDictionary<EdsMapType, Guid> ChannelGroupTable { get; }
        IDictionary<(int atomicNumber, EdsMapType mapType), Guid> ElementChannelTable { get; }
    }
}
