using System;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// this exception is thrown when an action is denied because the portion of the project being.
    /// acted upon is locked and the action was not supplied with the proper key to unlock it
    /// </summary>
    public class LockedException : Exception
    {
        /// <summary>
        /// Always uses the same fixed message; there is no constructor taking a custom one.
        /// </summary>
        public LockedException() : base("Object is locked and appropriate key has not been provided")
        { }
    }
}
