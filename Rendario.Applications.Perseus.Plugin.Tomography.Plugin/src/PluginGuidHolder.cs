/*
 * Holds fixed GUID identifiers for this plugin, its parent TEM plugin and the cryo plugin.
 */
namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin
{
    #region Usings

    using System;

    #endregion

    public static class PluginGuidHolder
    {
        public static readonly Guid Guid = new Guid("{CC9F36F2-866F-40BB-8A83-B195772EC679}");
        public static readonly Guid ParentTemPluginGuid = new Guid("{9228DB87-59FE-48DB-819E-AF92F59751F5}");
        public static readonly Guid CryoPluginGuid = new Guid("{3AE61712-0AEC-4271-A1A6-EAfAB9D9F1B3}");
    }
}
