using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Rendario.Infra.LogWriter;

namespace Maps.LoggingService
{
    /// <summary>
    ///     For logging messages into the file with possible specification of the maxlength of the file.
    /// </summary>
    public class LogWriter2 : Rendario.Infra.LogWriter.ILogWriter, IDisposable
    {
        /// <summary>
        /// Messages longer than this many characters are written as several consecutive entries of
        /// at most this length each.
        /// </summary>
        public const int MessageLengthLimit = 16000;

        /// <summary>
        /// Opens the circular writer at once, so a derived class that overrides Initialize runs
        /// before its own constructor body has set any of its fields.
        /// </summary>
        protected LogWriter2(string fileName, uint size)
        {
            FileName = fileName;
            Size = size;
            // FileName and Size must be assigned before this call because Initialize reads them to
            // create the writer.
            Initialize();
        }

        /// <summary>
        /// Null after disposal; Write tolerates that, but the Report overloads dereference it
        /// directly and throw.
        /// </summary>
        protected CircularFileLogWriter Writer;
        protected bool IsDisposed;

        protected uint Size { get; }

        protected readonly object WriterLock = new object();

        public string FileName { get; set; } = string.Empty;

        /// <summary>
        ///     On disopse method. Normal disposal. Suppresses the finalization process.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     The actual disposal process.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag is set before the writer is released so a later Initialize call throws
            // rather than reopening the file.
            IsDisposed = true;
            if (disposing)
            {
                DisposeWriter();
                FileName = null;
            }
        }

        /// <summary>
        ///     Disposes the filewriter.
        /// </summary>
        protected void DisposeWriter()
        {
            // Taken under the same lock as Write so a message is never handed to a writer that is
            // being disposed.
            lock (WriterLock)
            {
                if (Writer != null)
                {
                    Writer.Dispose();
                    Writer = null;
                }
            }
        }

        /// <summary>
        ///     Writes the message into the logfile
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="originator">The originator.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="category">The category.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void Write(string message, string originator, Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category)
        {
            // Example: a 40000 character message first produces one warning entry, then parts of
            // 16000, 16000 and 8000 characters.
            if (message.Length > MessageLengthLimit)
            {
                // This recursive call is short enough to skip this branch, so it recurses only
                // once; the lock is re-entrant for the same thread.
                Write(string.Format("Following message exceeded the length limit ({0} -> {1})! Will be split over next log entries.",
                        message.Length, MessageLengthLimit), "Core",
                    Rendario.Infra.LogWriter.Severity.Warning, Rendario.Infra.LogWriter.Category.Notification);
            }
            lock (WriterLock)
            {
                // An empty message yields no parts, so nothing at all is written for it.
                foreach (var messagePart in SplitByLength(message, MessageLengthLimit))
                {
                    Writer?.Report(severity, category, originator, messagePart); //here are the actual reports
                }
            }
        }

        /// <summary>
        /// Lazily yields consecutive slices of at most maxLength characters; the last slice holds
        /// the remainder.
        /// </summary>
        public IEnumerable<string> SplitByLength(string str, int maxLength)
        {
            // A maxLength of zero or less would never advance the index, so callers must pass a
            // positive length.
            for (var index = 0; index < str.Length; index += maxLength)
            {
                yield return str.Substring(index, Math.Min(maxLength, str.Length - index));
            }
        }

        /// <summary>
        ///     Initializes the logWriter.
        /// </summary>
        protected virtual void Initialize()
        {
            // Prevents a disposed instance from silently reopening its file.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("LogWriter2");
            }
            Writer = new CircularFileLogWriter(FileName, Size);
        }

        /// <summary>
        ///     Reports the specified message
        /// </summary>
        /// <param name="severity">The severity of the message</param>
        /// <param name="category">The category of the message</param>
        /// <param name="originator">The class or module</param>
        /// <param name="messageFormat">The message that should be logged.</param>
        /// <param name="args">The parameters of the message.</param>
        // ReSharper disable once OptionalParameterHierarchyMismatch
        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string messageFormat, params object[] args)
        {
            // These overloads bypass the length split and the lock used by Write.
            Writer.Report(severity, category, originator, messageFormat, args);
        }

        /// <summary>
        ///     Reports the specified message
        /// </summary>
        /// <param name="severity">The severity of the message</param>
        /// <param name="category">The category of the message</param>
        /// <param name="originator">The class or module</param>
        /// <param name="messageFormat">The message that should be logged.</param>
        /// <param name="arg0">The an argument to the message that should be logged</param>
        /// <param name="arg1">The another argument to the message that should be logged</param>
        /// <param name="arg2">The another argument to the message that should be logged</param>
        /// <param name="arg3">The another argument to the message that should be logged</param>
        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string messageFormat, object arg0, object arg1, object arg2, object arg3)
        {
            Writer.Report(severity, category, originator, messageFormat, arg0, arg1, arg2, arg3);
        }

        /// <summary>
        ///     Reports the specified message
        /// </summary>
        /// <param name="severity">The severity of the message</param>
        /// <param name="category">The category of the message</param>
        /// <param name="originator">The class or module</param>
        /// <param name="messageFormat">The message that should be logged.</param>
        /// <param name="arg0">The an argument to the message that should be logged</param>
        /// <param name="arg1">The another argument to the message that should be logged</param>
        /// <param name="arg2">The another argument to the message that should be logged</param>
        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string messageFormat, object arg0, object arg1, object arg2)
        {
            Writer.Report(severity, category, originator, messageFormat, arg0, arg1, arg2);
        }

        /// <summary>
        ///     Reports the specified message
        /// </summary>
        /// <param name="severity">The severity of the message</param>
        /// <param name="category">The category of the message</param>
        /// <param name="originator">The class or module</param>
        /// <param name="messageFormat">The message that should be logged.</param>
        /// <param name="arg0">The an argument to the message that should be logged</param>
        /// <param name="arg1">The another argument to the message that should be logged</param>
        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string messageFormat, object arg0, object arg1)
        {
            Writer.Report(severity, category, originator, messageFormat, arg0, arg1);
        }

        /// <summary>
        ///     Reports the specified message
        /// </summary>
        /// <param name="severity">The severity of the message</param>
        /// <param name="category">The category of the message</param>
        /// <param name="originator">The class or module</param>
        /// <param name="messageFormat">The message that should be logged.</param>
        /// <param name="arg0">The an argument to the message that should be logged</param>
        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string messageFormat, object arg0)
        {
            Writer.Report(severity, category, originator, messageFormat, arg0);
        }

        /// <summary>
        ///     Reports the specified message
        /// </summary>
        /// <param name="severity">The severity of the message</param>
        /// <param name="category">The category of the message</param>
        /// <param name="originator">The class or module</param>
        /// <param name="message">The message that should be logged.</param>
        public void Report(Rendario.Infra.LogWriter.Severity severity, Rendario.Infra.LogWriter.Category category, string originator, string message)
        {
            Writer.Report(severity, category, originator, message);
        }
    }
}
