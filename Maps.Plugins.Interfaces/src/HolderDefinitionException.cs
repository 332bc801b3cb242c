using System;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Use HolderDefinitionException when there is an error validating a holder definition.
    /// </summary>
    public class HolderDefinitionException : Exception
    {
        /// <summary>
        /// Offers the three standard exception constructors so callers can wrap an inner cause.
        /// </summary>
        public HolderDefinitionException() : base() { }
        public HolderDefinitionException(string message) : base(message) { }
        public HolderDefinitionException(string message, Exception innerException): base(message, innerException) { }
    }
}
