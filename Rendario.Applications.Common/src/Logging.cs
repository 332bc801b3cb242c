/*
 * Writes each logging call as one System.Diagnostics.Trace line. The line holds a local round-trip
 * timestamp, a prefix of originator, source type name and channel, the kind, then the text. A
 * LogMessage builds its three channels once in its constructor. Log wraps one shared LogMessage
 * with originator Rendario for callers without a source type. Overloads that take a method name
 * put it and a colon before the message.
 */
using System;
using System.Diagnostics;

namespace Rendario.Applications.Common.Logging
{
    public interface ILogChannel
    {
        void Information(string message);
        void Information(string method, string message);
        void Warning(string message);
        void Warning(string method, string message);
        void Error(string message);
        void Error(string method, string message);
        void Exception(string message, Exception exception);
        void Information(string method, string format, params object[] args);
        void Warning(string method, string format, params object[] args);
        /// <summary>
        /// With a string second argument, overload resolution picks the (method, message) or
        /// (method, format) overload instead of this one.
        /// </summary>
        void Information(string format, object arg0, params object[] args);
        void Warning(string format, object arg0, params object[] args);
        void Warning(string message, Exception exception);
    }

    public interface ILogMessage
    {
        ILogChannel Developer1 { get; }
        ILogChannel Developer2 { get; }
        ILogChannel Notification { get; }
    }

    /// <summary>
    /// Writes log lines, tagged with originator, source type and channel, to System.Diagnostics.Trace.
    /// </summary>
    public class LogMessage : ILogMessage
    {
        public LogMessage(string originator, Type source)
        {
            Developer1 = new Channel(originator, source, "Developer1");
            Developer2 = new Channel(originator, source, "Developer2");
            Notification = new Channel(originator, source, "Notification");
        }

        public ILogChannel Developer1 { get; }
        public ILogChannel Developer2 { get; }
        public ILogChannel Notification { get; }

        private sealed class Channel : ILogChannel
        {
            private readonly string _prefix;

            public Channel(string originator, Type source, string level)
            {
                // A null source gives an empty name, which leaves two spaces between originator
                // and level.
                _prefix = $"{originator} {source?.Name} {level}";
            }

            /// <summary>
            /// For example, new LogMessage("App", typeof(Foo)).Developer2.Warning("Run", "late")
            /// writes "&lt;timestamp&gt; App Foo Developer2 Warning: Run: late".
            /// </summary>
            private void Write(string kind, string text) => Trace.WriteLine($"{DateTime.Now:O} {_prefix} {kind}: {text}");

            public void Information(string message) => Write("Information", message);
            public void Information(string method, string message) => Write("Information", method + ": " + message);
            public void Warning(string message) => Write("Warning", message);
            public void Warning(string method, string message) => Write("Warning", method + ": " + message);
            public void Error(string message) => Write("Error", message);
            public void Error(string method, string message) => Write("Error", method + ": " + message);
            /// <summary>
            /// The exception's ToString text, with type, message and stack trace, follows on a new
            /// line.
            /// </summary>
            public void Exception(string message, Exception exception) => Write("Exception", message + Environment.NewLine + exception);
            /// <summary>
            /// string.Format throws FormatException when the format refers to more arguments than
            /// args holds.
            /// </summary>
            public void Information(string method, string format, params object[] args) => Write("Information", method + ": " + string.Format(format, args));
            public void Warning(string method, string format, params object[] args) => Write("Warning", method + ": " + string.Format(format, args));
            /// <summary>
            /// Prepend rebuilds the full argument list, so {0} is arg0 and {1} onward come from
            /// args. For example, Information("{0} of {1}", 3, 5) logs "3 of 5".
            /// </summary>
            public void Information(string format, object arg0, params object[] args) => Write("Information", string.Format(format, Prepend(arg0, args)));
            public void Warning(string format, object arg0, params object[] args) => Write("Warning", string.Format(format, Prepend(arg0, args)));
            public void Warning(string message, Exception exception) => Write("Warning", message + Environment.NewLine + exception);

            /// <summary>
            /// Builds a new array one longer than rest, with first at index 0 and rest copied after
            /// it.
            /// </summary>
            private static object[] Prepend(object first, object[] rest)
            {
                var all = new object[rest.Length + 1];
                all[0] = first;
                rest.CopyTo(all, 1);
                return all;
            }
        }
    }

    /// <summary>
    /// Log lines without a specific source type.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Every caller of Log shares this instance's three channels.
        /// </summary>
        private static readonly LogMessage Default = new LogMessage("Rendario", typeof(Log));

        public static ILogChannel Developer1 => Default.Developer1;
        public static ILogChannel Developer2 => Default.Developer2;
        public static ILogChannel Notification => Default.Notification;
    }
}
