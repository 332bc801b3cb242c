/*
 * Event payload reporting a lock key Guid and whether it is now locked, both fixed at
 * construction.
 */
using System;

namespace Maps.Plugins.Interfaces.Services
{
    public class LockChangedEventArgs : EventArgs
    {
        public LockChangedEventArgs(Guid key, bool locked)
        {
            Key = key;
            Locked = locked;
        }

        public Guid Key { get; private set; }

        public bool Locked { get; private set; }        
    }
}
