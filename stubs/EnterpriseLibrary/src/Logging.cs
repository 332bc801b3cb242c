// Stand-in for Microsoft Enterprise Library (Logging, Common configuration, ObjectBuilder and the
// Policy Injection logging call handler), which no package registry serves: only the members that
// Maps.Logging.Infra (045) uses, written from those callers.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>The build context an assembler is called with.</summary>
    public interface IBuilderContext
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>Names the configuration data class of a listener or formatter.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationElementTypeAttribute : Attribute
    {
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            ConfigurationType = configurationType;
        }

        public Type ConfigurationType { get; }
    }

    /// <summary>Where configuration sections come from.</summary>
    public interface IConfigurationSource
    {
        ConfigurationSection GetSection(string sectionName);
    }

    public class ConfigurationReflectionCache
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration.ObjectBuilder
{
    /// <summary>Names the assembler that builds an object from its configuration data.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AssemblerAttribute : Attribute
    {
        public AssemblerAttribute(Type assemblerType)
        {
            AssemblerType = assemblerType;
        }

        public Type AssemblerType { get; }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    /// <summary>One log message with its severity, categories and extra properties.</summary>
    public class LogEntry
    {
        public string Message { get; set; }

        public TraceEventType Severity { get; set; } = TraceEventType.Information;

        public ICollection<string> Categories { get; set; } = new List<string>();

        public IDictionary<string, object> ExtendedProperties { get; set; } = new Dictionary<string, object>();
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection.CallHandlers.Logging
{
    /// <summary>A log entry written before or after a logged method call.</summary>
    public class TraceLogEntry : LogEntry
    {
        public string TypeName { get; set; }

        public string MethodName { get; set; }

        public string ReturnValue { get; set; }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
    public interface ILogFormatter
    {
        string Format(LogEntry log);
    }

    public abstract class LogFormatter : ILogFormatter
    {
        public abstract string Format(LogEntry log);
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    /// <summary>Configuration of one trace listener: its name, type and trace options.</summary>
    public class TraceListenerData : ConfigurationSection
    {
        public TraceListenerData()
        {
        }

        public TraceListenerData(string name, Type type, TraceOptions traceOutputOptions)
        {
            Name = name;
            Type = type;
            TraceOutputOptions = traceOutputOptions;
        }

        public string Name { get; set; }

        public Type Type { get; set; }

        public TraceOptions TraceOutputOptions { get; set; }
    }

    public class CustomTraceListenerData : TraceListenerData
    {
    }

    /// <summary>Configuration of a formatter: its type and the attributes handed to its constructor.</summary>
    public class FormatterData : ConfigurationSection
    {
        public Type Type { get; set; }

        public NameValueCollection Attributes { get; } = new NameValueCollection();
    }

    public class CustomFormatterData : FormatterData
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    /// <summary>A trace listener that formats log entries with its formatter.</summary>
    public abstract class FormattedTraceListenerBase : TraceListener
    {
        public ILogFormatter Formatter { get; set; }
    }

    public abstract class CustomTraceListener : FormattedTraceListenerBase
    {
    }

    /// <summary>Builds a trace listener from its configuration data.</summary>
    public abstract class TraceListenerAsssembler
    {
        public abstract TraceListener Assemble(IBuilderContext context, TraceListenerData objectConfiguration, IConfigurationSource configurationSource, ConfigurationReflectionCache reflectionCache);

        /// <summary>
        /// The formatter configured under the given name, or null when no name is given.
        /// </summary>
        protected ILogFormatter GetFormatter(IBuilderContext context, string formatterName, IConfigurationSource configurationSource, ConfigurationReflectionCache reflectionCache)
        {
            if (string.IsNullOrEmpty(formatterName))
            {
                return null;
            }
            if (!(configurationSource.GetSection(formatterName) is FormatterData data))
            {
                throw new ConfigurationErrorsException("Formatter " + formatterName + " is not configured.");
            }
            return (ILogFormatter)Activator.CreateInstance(data.Type, data.Attributes);
        }
    }
}
