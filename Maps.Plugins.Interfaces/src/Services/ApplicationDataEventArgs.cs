/*
 * Event payload carrying one IApplicationData as Data, set in the constructor and private to
 * change.
 */
using System;

namespace Maps.Plugins.Interfaces.Services
{
    public class ApplicationDataEventArgs : EventArgs
    {
        public ApplicationDataEventArgs(IApplicationData appData)
        {
            Data = appData;
        }

        public IApplicationData Data { get; private set; }
    }
}
