/*
 * Routes Enterprise Library log entries into a Rendario.Infra.LogWriter CircularFileLogWriter
 * instead of a registry-configured Log. InfraStandaloneLoggingTraceListenerData carries the
 * loggingFileName, fileSize and formatter attributes, and its assembler resolves the formatter and
 * builds the listener from them. Listeners share one writer per file path through a static map
 * guarded by a lock, so two listeners pointing at the same file never open separate writers on it.
 * TraceData maps a LogEntry's severity, categories and originator to the writer's Report call;
 * other data is written as Info in the default category.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using Rendario.Infra.LogWriter;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration.ObjectBuilder;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Microsoft.Practices.ObjectBuilder;

namespace Maps.Logging.Infra
{
    /// <summary>
    /// Ties the listener to InfraStandaloneLoggingTraceListenerData, so Enterprise Library reads
    /// its config element into that class and builds it through that class's assembler.
    /// </summary>
    [ConfigurationElementType(typeof(InfraStandaloneLoggingTraceListenerData))]
    public class InfraStandaloneLoggingTraceListener : FormattedTraceListenerBase
    {
       
        /// <summary>
        /// Keyed by file path, so every listener in this AppDomain naming the same file writes
        /// through one CircularFileLogWriter.
        /// </summary>
        private static Dictionary<string, CircularFileLogWriter> loggingMap = new Dictionary<string, CircularFileLogWriter>();
        /// <summary>
        /// Guards loggingMap; the lookup and the Add below must not interleave between threads.
        /// </summary>
        private static object loggingLock = new object();
        /// <summary>
        /// Filled once by the static constructor and read-only afterwards; maps Enterprise Library
        /// category names to LogWriter categories.
        /// </summary>
        private static Dictionary<string, Category> categoryMapper = null;
        /// <summary>
        /// Set only by the three-argument constructor; Write and TraceData dereference it, so
        /// instances made with the parameterless constructor cannot log.
        /// </summary>
        private CircularFileLogWriter logging;

        /// <summary>
        /// Runs before first use of the type, so categoryMapper exists before any GetCategory call.
        /// </summary>
        static InfraStandaloneLoggingTraceListener()
        {
            MapCategories();
        }

        public InfraStandaloneLoggingTraceListener()
        {
        }

        /// <summary>
        /// Keeps the formatter and attaches to the shared writer for loggingFilePath, creating it
        /// with fileSize on first use.
        /// </summary>
        public InfraStandaloneLoggingTraceListener(ILogFormatter formatter, string loggingFilePath, UInt32 fileSize)
        {
            this.Formatter = formatter;

            // Without the lock, two listeners for the same path could both find it missing, both
            // create writers, and the second Add would throw ArgumentException.
            lock (InfraStandaloneLoggingTraceListener.loggingLock)
            {
                if (!InfraStandaloneLoggingTraceListener.loggingMap.ContainsKey(loggingFilePath))
                {
                    // If the writer constructor throws, nothing is added, so a later listener for
                    // this path will try to create it again.
                    this.logging = new CircularFileLogWriter(loggingFilePath, fileSize);
                    InfraStandaloneLoggingTraceListener.loggingMap.Add(loggingFilePath, logging);
                }
                else
                {
                    // The existing writer keeps the size it was created with; this listener's
                    // fileSize is not used in this branch.
                    this.logging = InfraStandaloneLoggingTraceListener.loggingMap[loggingFilePath];
                }
            }
        }

        /// <summary>
        /// Plain text goes out as Info in Category.Default under the fixed originator "Default",
        /// without passing through the formatter.
        /// </summary>
        public override void Write(string message)
        {
            this.logging.Report(Severity.Info, Category.Default, "Default", message);
        }

        /// <summary>
        /// Same as Write; no line terminator is appended.
        /// </summary>
        public override void WriteLine(string message)
        {
            this.Write(message);
        }

        /// <summary>
        /// LogEntry payloads get full severity, category and originator mapping; other objects are
        /// written via ToString, and null data throws. The eventType and id parameters are ignored
        /// because severity is read from the entry.
        /// </summary>
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            if (data is LogEntry)
            {
                this.LogToInfra((LogEntry) data, source);
            }
            else
            {
                this.Write(data.ToString());
            }
        }

        /// <summary>
        /// Names the extra attributes System.Diagnostics allows on this listener's configuration
        /// element.
        /// </summary>
        protected override string[] GetSupportedAttributes()
        {
            return new string[] { "formatter", "name", "registryKey" };
        }

        /// <summary>
        /// Produces the writer's four Report arguments: severity, combined category, originator and
        /// message.
        /// </summary>
        private void LogToInfra(LogEntry data, string source)
        {
            Severity severity = Rendario.Infra.LogWriter.Severity.Info;
            // Critical maps to Fatal, Error to Error, Warning to Warn; Information, Verbose and
            // the activity events Start, Stop, Suspend, Resume and Transfer, plus any other value,
            // become Info.
            switch (data.Severity)
            {
                case TraceEventType.Critical:
                    severity = Rendario.Infra.LogWriter.Severity.Fatal;
                    break;
                case TraceEventType.Error:
                    severity = Rendario.Infra.LogWriter.Severity.Error;
                    break;
                case TraceEventType.Warning:
                    severity = Rendario.Infra.LogWriter.Severity.Warn;
                    break;
                case TraceEventType.Information:
                case TraceEventType.Verbose:
                case TraceEventType.Start:
                case TraceEventType.Stop:
                case TraceEventType.Suspend:
                case TraceEventType.Resume:
                case TraceEventType.Transfer:
                default:
                    severity = Rendario.Infra.LogWriter.Severity.Info;
                    break;
            }
            // Uses the entry assembly's name, or this listener's own assembly name when
            // GetEntryAssembly returns null, as happens in a process started from unmanaged code.
            string originator = Assembly.GetEntryAssembly() == null? Assembly.GetExecutingAssembly().GetName().Name : Assembly.GetEntryAssembly().GetName().Name;
            // A non-null "originator" extended property replaces the assembly name; a null value
            // under that key leaves the assembly name in place.
            if (data.ExtendedProperties.ContainsKey("originator"))
            {
                object orgObject = data.ExtendedProperties["originator"];
                if (orgObject != null)
                {
                    originator = orgObject.ToString();
                }
            }
            // A configured formatter renders the whole entry; with none, only the Message text is
            // written.
            string message = Formatter != null ? this.Formatter.Format(data) : data.Message;
            this.logging.Report(severity, this.GetCategory(data.Categories), originator, message);
        }

        /// <summary>
        /// MethodInvocation and AttributeLoggingCategory both map to Invocation. Because Add throws
        /// on duplicates, repeating a key here would make the static constructor fail with
        /// TypeInitializationException.
        /// </summary>
        private static void MapCategories()
        {
            categoryMapper = new Dictionary<string, Category>();

            categoryMapper.Add("All", Rendario.Infra.LogWriter.Category.AllCategories);
            categoryMapper.Add("Communication", Rendario.Infra.LogWriter.Category.Comm);
            categoryMapper.Add("Configuration", Rendario.Infra.LogWriter.Category.Conf);
            categoryMapper.Add("Developer1", Rendario.Infra.LogWriter.Category.Developer1);
            categoryMapper.Add("Developer2", Rendario.Infra.LogWriter.Category.Developer2);
            categoryMapper.Add("Developer3", Rendario.Infra.LogWriter.Category.Developer3);
            categoryMapper.Add("Developer4", Rendario.Infra.LogWriter.Category.Developer4);
            categoryMapper.Add("Developer5", Rendario.Infra.LogWriter.Category.Developer5);
            categoryMapper.Add("Developer6", Rendario.Infra.LogWriter.Category.Developer6);
            categoryMapper.Add("Developer7", Rendario.Infra.LogWriter.Category.Developer7);
            categoryMapper.Add("Developer8", Rendario.Infra.LogWriter.Category.Developer8);
            categoryMapper.Add("Hardware", Rendario.Infra.LogWriter.Category.Hardware);
            categoryMapper.Add("InternalError", Rendario.Infra.LogWriter.Category.Internal);
            categoryMapper.Add("MethodInvocation", Rendario.Infra.LogWriter.Category.Invocation);
            categoryMapper.Add("AttributeLoggingCategory", Rendario.Infra.LogWriter.Category.Invocation);
            categoryMapper.Add("Notification", Rendario.Infra.LogWriter.Category.Notification);
            categoryMapper.Add("Parameter", Rendario.Infra.LogWriter.Category.Parameter);
            categoryMapper.Add("Service", Rendario.Infra.LogWriter.Category.Service);
            categoryMapper.Add("Startup", Rendario.Infra.LogWriter.Category.Startup);
            categoryMapper.Add("StateChange", Rendario.Infra.LogWriter.Category.StateChange);
            categoryMapper.Add("Synchronization", Rendario.Infra.LogWriter.Category.Sync);
        }

        /// <summary>
        /// Example: categories ["Hardware", "Unknown", "Sync"] skip "Unknown" and give Hardware,
        /// then Hardware ORed with nothing, because Sync is not a key; ["Hardware",
        /// "Synchronization"] gives Hardware | Sync. With no recognized name the result is
        /// Notification.
        /// </summary>
        private Rendario.Infra.LogWriter.Category GetCategory(ICollection<string> categories)
        {
            bool categoryFound = false;
            Rendario.Infra.LogWriter.Category category = Rendario.Infra.LogWriter.Category.Notification;

            foreach (string catStr in categories)
            {
                if (categoryMapper.ContainsKey(catStr))
                {
                    // The first match replaces the default rather than ORing with it, so
                    // Notification is added only when nothing else matched.
                    if (!categoryFound)
                    {
                        category = categoryMapper[catStr];
                        categoryFound = true;
                    }
                    else
                    {
                        category |= categoryMapper[catStr];
                    }
                }
            }

            return category;
        }
    }

    /// <summary>
    /// Represents the configuration for a <see cref="InfraStandaloneLoggingTraceListener"/>.
    /// </summary>
    [AssemblerAttribute(typeof(InfraStandaloneLoggingTraceListenerAssembler))]
    public class InfraStandaloneLoggingTraceListenerData : TraceListenerData
    {
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="InfraStandaloneLoggingTraceListenerData"/> class.</para>
        /// </summary>
        public InfraStandaloneLoggingTraceListenerData(string name, string loggingFileName, UInt32 fileSize, string formatterName)
            : this(name, loggingFileName, fileSize, formatterName, TraceOptions.None)
        {
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="InfraStandaloneLoggingTraceListenerData"/> class.</para>
        /// </summary>
        public InfraStandaloneLoggingTraceListenerData(
            string name,
            string loggingFileName,
            UInt32 fileSize,
            string formatterName,
            TraceOptions traceOutputOptions)
            : base(name, typeof(InfraStandaloneLoggingTraceListener), traceOutputOptions)
        {
            this.LoggingFileName = loggingFileName;
            this.FileSize = fileSize;
            this.Formatter = formatterName;
        }


        /// <summary>
        /// <para>Initializes a new instance of the <see cref="InfraStandaloneLoggingTraceListenerData"/> class.</para>
        /// </summary>
        public InfraStandaloneLoggingTraceListenerData()
        {
        }

        /// <summary>
        /// XML attribute names for the config element; each must match the ConfigurationProperty
        /// attribute and the indexer key used below.
        /// </summary>
        private const string LoggingFileNameProperty = "loggingFileName";
        private const string FileSizeProperty = "fileSize";
        private const string formatterNameProperty = "formatter";

        /// <summary>
        /// Returns the file path where the circular file will be saved.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value that contains the path of circular file.
        /// </value>
        [ConfigurationProperty(LoggingFileNameProperty)]
        public string LoggingFileName
        {
            get { return (string)this[LoggingFileNameProperty]; }
            set { this[LoggingFileNameProperty] = value; }
        }

        /// <summary>
        /// Returns the file size of circular file.
        /// </summary>
        /// <value>
        /// A <see cref="UInt32"/> value that contains the in bytes file size of the 
        /// circular file.
        /// </value>
        [ConfigurationProperty(FileSizeProperty)]
        public UInt32 FileSize
        {
            // Unboxed straight from the property bag, so the stored value must be a UInt32.
            get { return (UInt32)this[FileSizeProperty]; }
            set { this[FileSizeProperty] = value; }
        }

        /// <summary>
        /// Returns the name of the formatter this listener refers to.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> containing the name of the 
        /// formatter this listener refers to.
        /// </value>
        [ConfigurationProperty(formatterNameProperty, IsRequired = false)]
        public string Formatter
        {
            get { return (string)this[formatterNameProperty]; }
            set { this[formatterNameProperty] = value; }
        }
    }

    /// <summary>
    /// Called by Enterprise Library's object builder, via the AssemblerAttribute on the data class,
    /// to build a listener from its configuration.
    /// </summary>
    public class InfraStandaloneLoggingTraceListenerAssembler : TraceListenerAsssembler
    {
        public override System.Diagnostics.TraceListener Assemble(IBuilderContext context,
                                                                  TraceListenerData objectConfiguration,
                                                                  IConfigurationSource configurationSource,
                                                                  ConfigurationReflectionCache reflectionCache)
        {
            // Relies on the AssemblerAttribute pairing; any other TraceListenerData type would
            // throw InvalidCastException.
            InfraStandaloneLoggingTraceListenerData traceListenerData = (InfraStandaloneLoggingTraceListenerData) objectConfiguration;
            // Formatter is optional; LogToInfra writes the bare message whenever the listener's
            // formatter is null.
            ILogFormatter formatter = this.GetFormatter(context, traceListenerData.Formatter, configurationSource, reflectionCache);
            return new InfraStandaloneLoggingTraceListener(formatter, traceListenerData.LoggingFileName, traceListenerData.FileSize);
        }
    }
}
