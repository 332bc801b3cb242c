/*
 * Exposes the current cryo project settings and the sample tilt as an Angle, and offers a change
 * event that listeners can subscribe to.
 */
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces;
using System;

namespace Plugin.Cryo.Manager
{
    public interface ICryoProjectSettingsHolder : IPluginInteroperability, IPluginDescriptor
    {
        event EventHandler ProjectSettingsChanged;
        CryoProjectSettings ProjectSettings { get; }
        Angle SampleTilt { get; }
    }
}
