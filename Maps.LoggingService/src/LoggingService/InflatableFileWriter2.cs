namespace Maps.LoggingService
{
    /// <summary>
    ///     The project's binary log: a LogWriter2 that takes its size from the project log default.
    /// </summary>
    public class InflatableFileWriter2 : LogWriter2
    {
        public const uint DefaultSize = 10 * 1024 * 1024;

        public InflatableFileWriter2(string fileName) : base(fileName, DefaultSize)
        {
        }
    }
}
