/*
 * Formats policy-injection method trace entries as one line: the entry's message, then
 * Type.Method, then either the call's parameters or its return value. Any entry that is not a
 * TraceLogEntry formats to an empty string.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection.CallHandlers.Logging;

namespace Maps.Logging.Infra
{
    [ConfigurationElementType(typeof(CustomFormatterData))]
    public class MethodLoggingFormatter : LogFormatter
    {
        /// <summary>
        /// The attributes are ignored; custom formatters configured through CustomFormatterData are
        /// built with this constructor.
        /// </summary>
        public MethodLoggingFormatter(NameValueCollection attributes)
        {
        }

        public override string Format(LogEntry log)
        {
            StringBuilder sb = new StringBuilder();

            if (log is TraceLogEntry)
            {
                TraceLogEntry logEntry = (TraceLogEntry) log;
                sb.Append(log.Message);
                sb.AppendFormat("{0}.{1}", logEntry.TypeName, logEntry.MethodName);

                // A message starting with "begin" in any case lists parameters; any other message
                // shows a non-empty return value. Example: message "Begin ", Calc.Add, properties
                // a=1 and b=2 gives "Begin Calc.Add ( Params: a=1 b=2 )".
                if (log.Message.ToLower().StartsWith("begin"))
                {
                    if (logEntry.ExtendedProperties.Count > 0)
                    {
                        sb.Append(" ( Params: ");
                        foreach (KeyValuePair<string, object> kv in logEntry.ExtendedProperties)
                        {
                            sb.AppendFormat("{0}={1} ", kv.Key, kv.Value);
                        }
                        sb.Append(")");
                    }
                }
                else if (!string.IsNullOrEmpty(logEntry.ReturnValue))
                {
                    sb.AppendFormat("( Returned: {0} )", logEntry.ReturnValue);
                }
            }

            return sb.ToString();
        }
    }
}
