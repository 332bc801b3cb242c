using System;
using Rendario.Infra.LogWriter;

namespace Rendario.Infra.Logging
{
	/// <summary>
	/// Severity of an entry of a named infra log; same bit values as the log writer's.
	/// </summary>
	[Flags]
	public enum Severity
	{
		Info = 0x01,
		Warn = 0x02,
		Error = 0x04,
		Fatal = 0x08
	}

	/// <summary>
	/// Category bits of an entry of a named infra log; same bit values as the log writer's.
	/// </summary>
	[Flags]
	public enum Category : uint
	{
		StateChange = 0x00000001,
		Parameter = 0x00000002,
		Invocation = 0x00000004,
		Sync = 0x00000010,
		Notification = 0x00000020,
		Startup = 0x00000080,
		Conf = 0x00000100,
		Comm = 0x00000200,
		Hardware = 0x00000400,
		Internal = 0x00001000,
		Service = 0x00200000,
		Developer1 = 0x01000000,
		Developer2 = 0x02000000,
		Developer3 = 0x04000000,
		Developer4 = 0x08000000,
		Developer5 = 0x10000000,
		Developer6 = 0x20000000,
		Developer7 = 0x40000000,
		Developer8 = 0x80000000,
		AllCategories = (uint)LogWriter.Category.AllCategories,
		Default = Notification
	}

	/// <summary>
	/// A named log; it writes nothing until LogFromRegistry has loaded its settings.
	/// </summary>
	public class Log : IDisposable
	{
		internal FilteredCircularFileLogWriter Writer;

		public Log(String name)
		{
			this.Name = name;
		}

		public String Name { get; }

		public void Report(Severity severity, Category category, String originator, String message)
		{
			this.Writer?.Report((Rendario.Infra.LogWriter.Severity)severity, (Rendario.Infra.LogWriter.Category)category, originator, message);
		}

		public void Dispose()
		{
			this.Writer?.Dispose();
			this.Writer = null;
		}
	}

	/// <summary>
	/// Loads a log's file and filter from a registry key (see LogWriterRegistryConfiguration).
	/// </summary>
	public static class LogFromRegistry
	{
		public static void Load(Log log, String registryKey)
		{
			FilteredCircularFileLogWriter writer = new FilteredCircularFileLogWriter(registryKey);
			log.Writer?.Dispose();
			log.Writer = writer;
		}
	}
}
