/*
 * Pairs a severity with message text, both fixed at construction; ToString yields only the text,
 * so formatting a message as a string drops its severity.
 */
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Interfaces
{
    public class MicroscopeMessage
    {
        public MicroscopeMessageSeverity Severity { get; private set; }
        public string Message { get; private set; }

        public override string ToString()
        {
            return Message;
        }

        public MicroscopeMessage(MicroscopeMessageSeverity severity, string message)
        {
            Severity = severity;
            Message = message;
        }
    }
}
