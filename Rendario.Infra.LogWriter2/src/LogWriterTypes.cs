using System;

namespace Rendario.Infra.LogWriter
{
	/// <summary>
	/// Severity of a log entry. The bit values are the ones stored in binary logs. Informational and
	/// Warning are the names the Maps logging service uses for Info and Warn.
	/// </summary>
	[Flags]
	public enum Severity
	{
		Info = 0x01,
		Warn = 0x02,
		Error = 0x04,
		Fatal = 0x08,
		Trace = 0x10,
		Informational = Info,
		Warning = Warn
	}

	/// <summary>
	/// Category bits of a log entry, stored in binary logs; same bit values as Maps.LoggingService.Category.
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
		DecisionPoint = 0x00002000,
		Service = 0x00200000,
		Developer1 = 0x01000000,
		Developer2 = 0x02000000,
		Developer3 = 0x04000000,
		Developer4 = 0x08000000,
		Developer5 = 0x10000000,
		Developer6 = 0x20000000,
		Developer7 = 0x40000000,
		Developer8 = 0x80000000,
		AllCategories = 0xFF2FFFFF,
		Default = Notification
	}

	public interface ILogWriter : IDisposable
	{
		void Report(Severity severity, Category category, String originator, String messageFormat, params Object[] args);
		void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1, Object arg2, Object arg3);
		void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1, Object arg2);
		void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1);
		void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0);
		void Report(Severity severity, Category category, String originator, String message);
	}

	/// <summary>
	/// Settings of a circular binary log and its severity/category filter.
	/// </summary>
	public interface ILogWriterConfiguration
	{
		String FileName { get; }
		UInt32 FileSize { get; }
		UInt32 FlushAfterNPages { get; }
		Boolean IsInterested(Severity severity, Category category);
	}

	/// <summary>
	/// Settings of a rotating text log and its severity/category filter.
	/// </summary>
	public interface ITextLogWriterConfiguration
	{
		String FileName { get; }
		UInt32 FileSize { get; }
		Int32 RotationCount { get; }
		String Pattern { get; }
		Boolean IsInterested(Severity severity, Category category);
	}
}
