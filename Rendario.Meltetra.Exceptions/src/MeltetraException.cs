using System;

namespace Rendario.Meltetra.Exceptions
{
    /// <summary>
    /// Raised by the Meltetra business layer when an edit of the reference data is refused or its
    /// data cannot be saved.
    /// </summary>
    public class MeltetraException : Exception
    {
        public MeltetraException(string message) : base(message)
        {
        }

        public MeltetraException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
