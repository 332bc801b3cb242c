/*
 * Binary log writer for project-scoped files. It opens nothing at construction, so entries are
 * dropped until Relocate opens an InflatableFileWriter2 at the file name combined with a folder.
 * Relocate swaps files, Close releases the current one, and only the plain-message Report writes
 * anything.
 */
using System;
using System.IO;

using Rendario.Infra.LogWriter;

namespace Maps.LoggingService
{
    internal class RelocatableFileLogWriter:Rendario.Infra.LogWriter.ILogWriter, IRelocatable, IDisposable
    {
        private readonly string logFileName;
        private readonly uint logSize;
        private InflatableFileWriter2 logWriter;

        /// <summary>
        /// Keeps the configured path to combine with each new folder. The size parse throws for
        /// values outside the uint range.
        /// </summary>
        public RelocatableFileLogWriter(LogConfig config)    
        {
            this.logFileName =  config.LogPath;
            this.logSize = uint.Parse(config.LogFileSize.ToString());
        }

        public void Relocate(string logPath)
        {
            // The steps are: log the closing line to the old file, open the new one, then dispose
            // the old, so logWriter is never left null during the swap.
            logWriter?.Report(Rendario.Infra.LogWriter.Severity.Informational, Rendario.Infra.LogWriter.Category.Notification, "RelocatableFileLogWriter", "Closing log.");

            var oldWriter = logWriter;
            logWriter = new InflatableFileWriter2(Path.Combine(logPath, logFileName));
            oldWriter?.Dispose();
            logWriter.Report(Rendario.Infra.LogWriter.Severity.Informational, Rendario.Infra.LogWriter.Category.Notification, "RelocatableFileLogWriter", "Opening log " + logPath + ".");
        }

        public void Close()
        {
            // After Close, Report does nothing until the next Relocate.
            logWriter?.Report(Rendario.Infra.LogWriter.Severity.Informational, Rendario.Infra.LogWriter.Category.Notification, "RelocatableFileLogWriter", "Closing log.");

            logWriter?.Dispose();
            logWriter = null;
        }

        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string messageFormat, params object[] args)
        {
            // The formatted overloads throw NotSupportedException, so callers must pass a finished
            // message.
            throw new NotSupportedException();
        }

        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string messageFormat, object arg0, object arg1, object arg2, object arg3)
        {
            throw new NotSupportedException();
        }

        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string messageFormat, object arg0, object arg1, object arg2)
        {
            throw new NotSupportedException();
        }

        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string messageFormat, object arg0, object arg1)
        {
            throw new NotSupportedException();
        }

        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string messageFormat, object arg0)
        {
            throw new NotSupportedException();
        }

        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string message)
        {
            // Forwards to Write, whose argument order puts the message first and severity after
            // originator.
            logWriter?.Write(message, originator, severity, category);
        }

        #region IDisposable Support
        /// <summary>
        /// Makes repeated Dispose calls do nothing after the first.
        /// </summary>
        private bool disposedValue = false;
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    logWriter?.Dispose();
                    logWriter = null;
                }

                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
