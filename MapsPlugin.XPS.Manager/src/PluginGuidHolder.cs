/*
 * Holds the single plugin guid that SnapMapManager, XpsDataLayerManager and SnapMapReader use to
 * stamp layers and to match them.
 */
using System;

namespace MapsPlugin.XPS.Manager
{
    public static class PluginGuidHolder
    {
        public static readonly Guid Guid = new Guid("{254533FD-03D0-46FF-892D-217D1825A2FB}");
    }
}
