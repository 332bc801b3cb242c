/*
 * Routes Enterprise Library log entries into a Rendario.Infra.Logging Log.
 * InfraLoggingTraceListenerData carries the loggingName, registryKey and formatter attributes, and
 * InfraLoggingTraceListenerAssembler reads them, resolves the formatter and builds the listener.
 * Listeners share one Log per logging name through a static map guarded by a lock, and only the
 * first listener for a name loads that Log's settings from the registry. TraceData turns a
 * LogEntry's severity, categories and originator into Report arguments, while other data is
 * reported as Info in the default category.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using Rendario.Infra.Logging;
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
    /// Links the listener to its configuration class, so Enterprise Library reads this listener's
    /// config element into InfraLoggingTraceListenerData and builds it through that class's
    /// assembler.
    /// </summary>
    [ConfigurationElementType(typeof(InfraLoggingTraceListenerData))]
    public class InfraLoggingTraceListener : FormattedTraceListenerBase
    {
       
        /// <summary>
        /// Static so that every listener in this AppDomain configured with the same logging name
        /// writes through one Log object instead of each creating and loading its own.
        /// </summary>
        private static Dictionary<string, Rendario.Infra.Logging.Log> loggingMap = new Dictionary<string, Rendario.Infra.Logging.Log>();
        /// <summary>
        /// Serializes the check-and-add on loggingMap, since Dictionary is not safe for concurrent
        /// writers.
        /// </summary>
        private static object loggingLock = new object();
        /// <summary>
        /// Filled once by the static constructor and only read afterwards; keys are Enterprise
        /// Library category names, values the Infra categories they map to.
        /// </summary>
        private static Dictionary<string, Category> categoryMapper = null;
        /// <summary>
        /// Assigned only by the three-argument constructor; the write methods dereference it, so
        /// instances need that constructor.
        /// </summary>
        private Log logging;

        /// <summary>
        /// Runs before the first instance or static member is used, so categoryMapper is ready
        /// before GetCategory can run.
        /// </summary>
        static InfraLoggingTraceListener()
        {
            MapCategories();
        }

        public InfraLoggingTraceListener()
        {
        }

        /// <summary>
        /// Keeps the formatter and attaches to the shared Log for loggingName, creating it on first
        /// use.
        /// </summary>
        public InfraLoggingTraceListener(ILogFormatter formatter, string loggingName, string registryKey)
        {
            this.Formatter = formatter;

            // Lookup and Add must happen as one step; otherwise two listeners built at once with
            // the same name could both miss, and the second Add would throw ArgumentException for
            // the duplicate key.
            lock (InfraLoggingTraceListener.loggingLock)
            {
                if (!InfraLoggingTraceListener.loggingMap.ContainsKey(loggingName))
                {
                    this.logging = new Log(loggingName);
                    // Settings are loaded before the Log enters the map; if Load throws, nothing
                    // is added and the next listener with this name tries again.
                    LogFromRegistry.Load(logging, registryKey);
                    InfraLoggingTraceListener.loggingMap.Add(loggingName, logging);
                }
                else
                {
                    // Reuses the Log made by an earlier listener; registryKey is not read in this
                    // branch, so the first listener's settings stay in force.
                    this.logging = InfraLoggingTraceListener.loggingMap[loggingName];
                }
            }
        }

        /// <summary>
        /// Raw text is reported as Info in Category.Default with the fixed originator "Default",
        /// and the formatter is not applied.
        /// </summary>
        public override void Write(string message)
        {
            this.logging.Report(Severity.Info, Category.Default, "Default", message);
        }

        /// <summary>
        /// Delegates to Write, so the text is reported once with no newline added.
        /// </summary>
        public override void WriteLine(string message)
        {
            this.Write(message);
        }

        /// <summary>
        /// A LogEntry gets severity, category and originator mapping; anything else is reported as
        /// its ToString text, and null data throws. The eventType and id arguments are not used,
        /// since severity comes from the entry itself.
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
        /// Lists the extra attribute names System.Diagnostics accepts on this listener's
        /// configuration element.
        /// </summary>
        protected override string[] GetSupportedAttributes()
        {
            return new string[] { "formatter", "name", "registryKey" };
        }

        /// <summary>
        /// Builds the four Report arguments from the entry: severity, combined category, originator
        /// and message text.
        /// </summary>
        private void LogToInfra(LogEntry data, string source)
        {
            Severity severity = Rendario.Infra.Logging.Severity.Info;
            // Critical becomes Fatal, Error and Warning map to Error and Warn, and every other
            // value, including Verbose and the activity events, ends up as Info.
            switch (data.Severity)
            {
                case TraceEventType.Critical:
                    severity = Rendario.Infra.Logging.Severity.Fatal;
                    break;
                case TraceEventType.Error:
                    severity = Rendario.Infra.Logging.Severity.Error;
                    break;
                case TraceEventType.Warning:
                    severity = Rendario.Infra.Logging.Severity.Warn;
                    break;
                case TraceEventType.Information:
                case TraceEventType.Verbose:
                case TraceEventType.Start:
                case TraceEventType.Stop:
                case TraceEventType.Suspend:
                case TraceEventType.Resume:
                case TraceEventType.Transfer:
                default:
                    severity = Rendario.Infra.Logging.Severity.Info;
                    break;
            }
            // Default originator is the entry assembly's name; GetEntryAssembly returns null when
            // the process was started from unmanaged code, so it falls back to the assembly
            // holding this listener.
            string originator = Assembly.GetEntryAssembly() == null ? Assembly.GetExecutingAssembly().GetName().Name : Assembly.GetEntryAssembly().GetName().Name;
            // An "originator" extended property overrides the assembly name; a null value under
            // that key is ignored and the assembly name stays.
            if (data.ExtendedProperties.ContainsKey("originator"))
            {
                object orgObject = data.ExtendedProperties["originator"];
                if (orgObject != null)
                {
                    originator = orgObject.ToString();
                }
            }
            // With a formatter the whole formatted entry is reported; without one only Message is
            // sent.
            string message = Formatter != null ? this.Formatter.Format(data) : data.Message;
            this.logging.Report(severity, this.GetCategory(data.Categories), originator, message);
        }

        /// <summary>
        /// Two names, MethodInvocation and AttributeLoggingCategory, both map to Invocation.
        /// Dictionary.Add throws on a repeated key, so keys must stay unique or the static
        /// constructor fails and the type becomes unusable.
        /// </summary>
        private static void MapCategories()
        {
            categoryMapper = new Dictionary<string, Category>();

            categoryMapper.Add("All", Rendario.Infra.Logging.Category.AllCategories);
            categoryMapper.Add("Communication", Rendario.Infra.Logging.Category.Comm);
            categoryMapper.Add("Configuration", Rendario.Infra.Logging.Category.Conf);
            categoryMapper.Add("Developer1", Rendario.Infra.Logging.Category.Developer1);
            categoryMapper.Add("Developer2", Rendario.Infra.Logging.Category.Developer2);
            categoryMapper.Add("Developer3", Rendario.Infra.Logging.Category.Developer3);
            categoryMapper.Add("Developer4", Rendario.Infra.Logging.Category.Developer4);
            categoryMapper.Add("Developer5", Rendario.Infra.Logging.Category.Developer5);
            categoryMapper.Add("Developer6", Rendario.Infra.Logging.Category.Developer6);
            categoryMapper.Add("Developer7", Rendario.Infra.Logging.Category.Developer7);
            categoryMapper.Add("Developer8", Rendario.Infra.Logging.Category.Developer8);
            categoryMapper.Add("Hardware", Rendario.Infra.Logging.Category.Hardware);
            categoryMapper.Add("InternalError", Rendario.Infra.Logging.Category.Internal);
            categoryMapper.Add("MethodInvocation", Rendario.Infra.Logging.Category.Invocation);
            categoryMapper.Add("AttributeLoggingCategory", Rendario.Infra.Logging.Category.Invocation);
            categoryMapper.Add("Notification", Rendario.Infra.Logging.Category.Notification);
            categoryMapper.Add("Parameter", Rendario.Infra.Logging.Category.Parameter);
            categoryMapper.Add("Service", Rendario.Infra.Logging.Category.Service);
            categoryMapper.Add("Startup", Rendario.Infra.Logging.Category.Startup);
            categoryMapper.Add("StateChange", Rendario.Infra.Logging.Category.StateChange);
            categoryMapper.Add("Synchronization", Rendario.Infra.Logging.Category.Sync);
        }

        /// <summary>
        /// The first recognized name replaces the Notification default and later ones are ORed in;
        /// unknown names are skipped. Example: ["Startup", "Foo", "Hardware"] yields Startup |
        /// Hardware, while an empty list or ["Foo"] yields Notification.
        /// </summary>
        private Rendario.Infra.Logging.Category GetCategory(ICollection<string> categories)
        {
            bool categoryFound = false;
            Rendario.Infra.Logging.Category category = Rendario.Infra.Logging.Category.Notification;

            foreach (string catStr in categories)
            {
                if (categoryMapper.ContainsKey(catStr))
                {
                    // The flag keeps the Notification default out of the result; ORing from the
                    // start would add it to every match.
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
    /// Represents the configuration for a <see cref="InfraLoggingTraceListener"/>.
    /// </summary>
    [AssemblerAttribute(typeof(InfraLoggingTraceListenerAssembler))]
    public class InfraLoggingTraceListenerData : TraceListenerData
    {
        /// <summary>
        /// <para>Initializes a new instance of the <see cref="InfraLoggingTraceListenerData"/> class.</para>
        /// </summary>
        public InfraLoggingTraceListenerData(string name, string loggingName, string registryKey, string formatterName)
            : this(name, loggingName, registryKey, formatterName, TraceOptions.None)
        {
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="InfraLoggingTraceListenerData"/> class.</para>
        /// </summary>
        public InfraLoggingTraceListenerData(
            string name,
            string loggingName,
            string registryKey,
            string formatterName,
            TraceOptions traceOutputOptions)
            : base(name, typeof(InfraLoggingTraceListener), traceOutputOptions)
        {
            this.LoggingName = loggingName;
            this.RegistryKey = registryKey;
            this.Formatter = formatterName;
        }


        /// <summary>
        /// <para>Initializes a new instance of the <see cref="InfraLoggingTraceListenerData"/> class.</para>
        /// </summary>
        public InfraLoggingTraceListenerData()
        {
        }

        /// <summary>
        /// These strings are the XML attribute names; each must match its ConfigurationProperty
        /// attribute and indexer key.
        /// </summary>
        private const string LoggingNameProperty = "loggingName";
        private const string registryKeyProperty = "registryKey";
        private const string formatterNameProperty = "formatter";

        /// <summary>
        /// Returns the name of the Source being listened to.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value that contains the name of the 
        /// Source being listened to.
        /// </value>
        [ConfigurationProperty(LoggingNameProperty)]
        public string LoggingName
        {
            get { return (string)this[LoggingNameProperty]; }
            set { this[LoggingNameProperty] = value; }
        }

        /// <summary>
        /// Returns the header of source in the registry.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value that contains the header of the 
        /// source in the registry.
        /// </value>
        [ConfigurationProperty(registryKeyProperty)]
        public string RegistryKey
        {
            // Passed to LogFromRegistry.Load, but only by the first listener created for a given
            // LoggingName.
            get { return (string)this[registryKeyProperty]; }
            set { this[registryKeyProperty] = value; }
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
    /// Enterprise Library's object builder reaches this factory through the AssemblerAttribute on
    /// the data class to turn configuration into a live listener.
    /// </summary>
    public class InfraLoggingTraceListenerAssembler : TraceListenerAsssembler
    {
        public override System.Diagnostics.TraceListener Assemble(IBuilderContext context,
                                                                  TraceListenerData objectConfiguration,
                                                                  IConfigurationSource configurationSource,
                                                                  ConfigurationReflectionCache reflectionCache)
        {
            // The cast relies on the AssemblerAttribute pairing; any other TraceListenerData type
            // would throw InvalidCastException.
            InfraLoggingTraceListenerData traceListenerData = (InfraLoggingTraceListenerData)objectConfiguration;
            // Formatter is optional in configuration; LogToInfra falls back to the bare message
            // whenever the listener's formatter is null.
            ILogFormatter formatter = this.GetFormatter(context, traceListenerData.Formatter, configurationSource, reflectionCache);
            return new InfraLoggingTraceListener(formatter, traceListenerData.LoggingName, traceListenerData.RegistryKey);
        }
    }
}
