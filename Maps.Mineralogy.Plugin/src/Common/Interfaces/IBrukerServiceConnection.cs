/*
 * Declares a connection to the Bruker service. It covers connecting to the service and to the
 * hardware separately, disconnecting, and a connected-state flag with a change event.
 */
using BrukerService.Interface;
using System;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IBrukerServiceConnection
    {
        IBrukerService BrukerService { get; }
        string ConnectionPoint { get; }
        void ConnectToService();
        bool IsConnected { get; }
        event EventHandler IsConnectedChanged;
        /// <summary>
        /// Returns a bool, unlike ConnectToService, so a hardware connection failure is reported
        /// through the result.
        /// </summary>
        bool ConnectToHardware();
        void Disconnect();
    }
}
