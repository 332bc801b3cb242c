namespace ChemiSemSal.Services
{
    /// <summary>
    /// Receives the library's log messages once registered with LoggingService.
    /// </summary>
    public interface ILogger
    {
        void Debug(string message);

        void Info(string message);

        void Warning(string message);

        void Error(string message);
    }
}
