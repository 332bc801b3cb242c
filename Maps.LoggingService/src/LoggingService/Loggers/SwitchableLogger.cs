using System;

namespace Maps.LoggingService.Loggers
{
    /// <summary>
    ///     Holds the Serilog logger in use and swaps it for another.
    /// </summary>
    internal class SwitchableLogger
    {
        public Serilog.ILogger Logger { get; set; }

        public void Set(Serilog.ILogger logger, bool disposePrevious)
        {
            var previous = Logger;
            Logger = logger;
            if (disposePrevious)
            {
                (previous as IDisposable)?.Dispose();
            }
        }
    }
}
