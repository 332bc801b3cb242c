/*
 * Event data that holds one client name, set by the constructor and read-only afterwards.
 */
using System;

namespace Plugin.Cryo.AutoTemBridge.Service
{
    public class ClientEventArgs : EventArgs
    {
        public ClientEventArgs(string clientName)
        {
            ClientName = clientName;
        }

        public string ClientName { get; }
    }
}
