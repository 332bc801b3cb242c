using System;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    /// <summary>
    /// Why auto-sync turned itself off, as shown to the user.
    /// </summary>
    public class AutoSyncAbortedEventArgs : EventArgs
    {
        public AutoSyncAbortedEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
