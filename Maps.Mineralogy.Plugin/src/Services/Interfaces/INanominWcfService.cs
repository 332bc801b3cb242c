/*
 * Holds a disposable Nanomin WCF client, exposing its connection state, a change event and the
 * service object itself.
 */
using System;
using NanominService.Interface;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface INanominWcfService:IDisposable
    {
        bool IsConnected { get; }
        event EventHandler IsConnectedChanged;
        INanominService Nanomin { get; }
    }
}
