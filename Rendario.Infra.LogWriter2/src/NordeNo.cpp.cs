/*
 * Managed wrappers that each hold one native logging object by raw pointer and release it on
 * dispose, plus two filtering front ends that own an inner writer and a configuration object.
 * Format-string Report overloads run String.Format and pass the finished text to a writer that
 * takes a plain message. The filtering classes ask the configuration's IsInterested(severity,
 * category) before a message reaches the inner writer. Disposal has one shape throughout:
 * Dispose() calls Dispose(true), which goes through _Dispose to _CleanUp, while Dispose(false)
 * calls _CleanUp directly, so both paths release the same things.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace Rendario.Infra.LogWriter
{
	/// <summary>
	/// Stateless static holder; nothing here needs an instance.
	/// </summary>
	public class LoggingUtils
	{
		#region Public Functions

		/// <summary>
		/// Forwards straight to NordeNo.loggingShutdown with no checks and no state of its own, so
		/// repeated calls reach the native side each time.
		/// </summary>
		public static void LoggingShutdown()
		{
			{
				NordeNo.loggingShutdown();
			}
		}
		#endregion


	}
}
namespace Rendario.Infra.LogWriter
{
	public partial class TextLogWriter : ILogWriter, IDisposable
	{
		#region Public Constructors

		/// <summary>
		/// Passes a null pattern to the four-argument constructor.
		/// </summary>
		public TextLogWriter(String fileName, UInt32 fileSize, Int32 rotationCount) : this(fileName, fileSize, rotationCount, null)
		{
		}

		/// <summary>
		/// Defaults the rotation count to 3 and the pattern to null, so new
		/// TextLogWriter("app.log", 1048576) builds the same writer as new TextLogWriter("app.log",
		/// 1048576, 3, null).
		/// </summary>
		public TextLogWriter(String fileName, UInt32 fileSize) : this(fileName, fileSize, 3, null)
		{
		}
		#endregion



		#region Private Functions

		/// <summary>
		/// Adds nothing beyond _CleanUp, so the disposing and non-disposing paths of Dispose(bool)
		/// do the same work.
		/// </summary>
		private void _Dispose()
		{
			_CleanUp();
		}

		private unsafe void _CleanUp()
		{
			// Reads the field into a local once so that the null test and the two native calls all
			// use the same pointer value.
			Rendario.Logging.FileLogWriter.TextLogWriter* logWriter = this.m_logWriter;
			if (logWriter != null)
			{
				// The destructor runs first, while the memory is still allocated; NordeNo.delete
				// then frees that memory, and reversing the two calls would run the destructor on
				// freed memory.
				NordeNo.TextLogWriterDestructor(logWriter);
				NordeNo.delete(logWriter, 16uL);
				// Clearing the pointer makes a second Dispose see null and skip both native calls,
				// so the object is never destroyed or freed twice.
				this.m_logWriter = null;
			}
		}
		#endregion

		#region Public Functions

		/// <summary>
		/// Formats first and then calls the overload that takes a finished message; because that
		/// overload is virtual, a subclass that overrides it receives the output of every format
		/// overload. A null messageFormat or args array makes String.Format throw before anything
		/// is written.
		/// </summary>
		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, params Object[] args)
		{
			{
				String message = String.Format(messageFormat, args);
				this.Report(severity, category, originator, message);
			}
		}

		/// <summary>
		/// The fixed-arity overloads below repeat the same format-then-forward step without
		/// allocating a params array; only the argument count differs.
		/// </summary>
		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1, Object arg2, Object arg3)
		{
			{
				String message = String.Format(messageFormat, arg0, arg1, arg2, arg3);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1, Object arg2)
		{
			{
				String message = String.Format(messageFormat, arg0, arg1, arg2);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1)
		{
			{
				String message = String.Format(messageFormat, arg0, arg1);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0)
		{
			{
				String message = String.Format(messageFormat, arg0);
				this.Report(severity, category, originator, message);
			}
		}
		#endregion

		#region Protected Functions

		/// <summary>
		/// Both branches release the native writer; the one-byte MarshalAs on the flag only matters
		/// when the method is called through interop.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			{
				this._Dispose();
			}
			else
			{
				this._CleanUp();
			}
		}
		#endregion

		#region Public Functions


		/// <summary>
		/// Native cleanup runs before SuppressFinalize, so if cleanup throws, the object stays on
		/// the finalization queue.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);

			/* Take yourself off the Finalization queue */
			GC.SuppressFinalize(this);
			// Keeps this wrapper reachable until the end of Dispose, so it cannot be collected
			// while the native release is still under way.
			GC.KeepAlive(this);
		}
		#endregion

		#region Implementation

		/// <summary>
		/// Owned native writer; it is null after cleanup, and _CleanUp relies on that null to skip
		/// a second release.
		/// </summary>
		private unsafe Rendario.Logging.FileLogWriter.TextLogWriter* m_logWriter;

		#endregion

	}
	/// <summary>
	/// Serializable, with the SerializationInfo constructor, so instances can be serialized; every
	/// constructor only forwards to ApplicationException.
	/// </summary>
	[Serializable()]
	public class TextFileLogWriterException : ApplicationException
	{
		#region Public Constructors

		public TextFileLogWriterException(System.Runtime.Serialization.SerializationInfo serInfo, System.Runtime.Serialization.StreamingContext ctx) : base(serInfo, ctx)
		{
		}

		public TextFileLogWriterException(String message, Exception innerException) : base(message, innerException)
		{
		}

		public TextFileLogWriterException(String message) : base(message)
		{
		}

		public TextFileLogWriterException()
		{
		}
		#endregion
	}
}



namespace Rendario.Infra.LogWriter
{
	/// <summary>
	/// Owns one TextLogWriter and one configuration, and drops any message whose severity and
	/// category the configuration does not accept.
	/// </summary>
	public class FilteredTextLogWriter : ILogWriter, IDisposable
	{
		#region Public Constructors

		/// <summary>
		/// m_config is assigned before the null check, but a null config throws, so no instance is
		/// ever built with a null configuration or without an inner writer.
		/// </summary>
		public FilteredTextLogWriter(ITextLogWriterConfiguration config)
		{
			{
				this.m_logWriter = null;
				this.m_config = config;
				if (config == null)
				{
					throw new ArgumentNullException("Parameter 'config' in ctor of FilteredCircularFileLogWriter could not be nullptr.");
				}
				// File name, size, rotation count and pattern are read once here, so later changes
				// in the configuration do not reach this writer.
				this.m_logWriter = new TextLogWriter(this.m_config.FileName, this.m_config.FileSize, this.m_config.RotationCount, this.m_config.Pattern);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Rejects both null and "" before any allocation, then reads the writer settings from a
		/// TextLogWriterRegistryConfiguration built from the path.
		/// </summary>
		public FilteredTextLogWriter(String registryPath)
		{
			{
				if (String.IsNullOrEmpty(registryPath))
				{
					throw new ArgumentNullException("Parameter 'registryPath' in ctor of FilteredCircularFileLogWriter  could not be nullptr or empty string.");
				}
				this.m_logWriter = null;
				this.m_config = null;
				// This configuration is created here and held in m_config, which is the same field
				// a caller-supplied configuration goes into.
				this.m_config = new TextLogWriterRegistryConfiguration(registryPath);
				this.m_logWriter = new TextLogWriter(this.m_config.FileName, this.m_config.FileSize, this.m_config.RotationCount, this.m_config.Pattern);
				GC.KeepAlive(this);
			}
		}
		#endregion



		#region Private Functions

		private void _Dispose()
		{
			this._CleanUp();
		}

		/// <summary>
		/// Disposes the inner writer and clears the field, so a repeated call does not dispose it
		/// twice.
		/// </summary>
		private void _CleanUp()
		{
			TextLogWriter logWriter = this.m_logWriter;
			if (logWriter != null)
			{
				logWriter.Dispose();
				this.m_logWriter = null;
			}
			// The configuration is only dereferenced and its Dispose is not called; any later
			// Report then meets a null m_config, so Report must not be called after Dispose.
			this.m_config = null;
		}
		#endregion

		#region Public Functions

		/// <summary>
		/// String.Format runs before the filter in the plain-message overload, so a bad format
		/// string throws even for severities that would be dropped.
		/// </summary>
		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, params Object[] args)
		{
			{
				String message = String.Format(messageFormat, args);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1, Object arg2, Object arg3)
		{
			{
				String message = String.Format(messageFormat, arg0, arg1, arg2, arg3);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1, Object arg2)
		{
			{
				String message = String.Format(messageFormat, arg0, arg1, arg2);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1)
		{
			{
				String message = String.Format(messageFormat, arg0, arg1);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0)
		{
			{
				String message = String.Format(messageFormat, arg0);
				this.Report(severity, category, originator, message);
			}
		}

		/// <summary>
		/// Every format overload of this class ends here, so this is the single point where the
		/// IsInterested check runs.
		/// </summary>
		public virtual void Report(Severity severity, Category category, String originator, String message)
		{
			{
				if (this.m_config.IsInterested(severity, category))
				{
					this.m_logWriter.Report(severity, category, originator, message);
				}
				// Keeps the wrapper alive until the call to the inner writer has returned.
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region Protected Functions

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			{
				this._Dispose();
			}
			else
			{
				this._CleanUp();
			}
		}
		#endregion

		#region Public Functions


		public void Dispose()
		{
			this.Dispose(true);

			/* Take yourself off the Finalization queue */
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion

		#region Implementation

		/// <summary>
		/// The inner writer is created by this class and disposed only in _CleanUp.
		/// </summary>
		private TextLogWriter m_logWriter;
		/// <summary>
		/// The configuration may come from the caller or from the registry-path constructor; both
		/// are used the same way.
		/// </summary>
		private ITextLogWriterConfiguration m_config;

		#endregion

	}
	public sealed partial class TextLogWriterRegistryConfiguration : ITextLogWriterConfiguration, IDisposable
	{
		#region Private Functions

		private void _Dispose()
		{
			this._CleanUp();
		}
		#endregion

		#region Protected Functions

		/// <summary>
		/// Both branches reach _CleanUp, which releases m_impl.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			{
				this._Dispose();
			}
			else
			{
				this._CleanUp();
			}
		}
		#endregion

		#region Public Functions


		public void Dispose()
		{
			this.Dispose(true);

			/* Take yourself off the Finalization queue */
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion

		#region Implementation

		/// <summary>
		/// Native configuration object that this wrapper holds; it is released through _CleanUp.
		/// </summary>
		private unsafe Rendario.Logging.FileLogWriter.ITextLogWriterConfiguration* m_impl;

		#endregion

	}
	/// <summary>
	/// Serializable exception; all four constructors only forward to ApplicationException.
	/// </summary>
	[Serializable()]
	public class TextLogWriterConfigurationException : ApplicationException
	{
		#region Public Constructors

		public TextLogWriterConfigurationException(System.Runtime.Serialization.SerializationInfo serInfo, System.Runtime.Serialization.StreamingContext ctx) : base(serInfo, ctx)
		{
		}

		public TextLogWriterConfigurationException(String message, Exception innerException) : base(message, innerException)
		{
		}

		public TextLogWriterConfigurationException(String message) : base(message)
		{
		}

		public TextLogWriterConfigurationException()
		{
		}
		#endregion
	}
}

namespace Rendario.Infra.LogWriter
{
	/// <summary>
	/// Wraps a native mutex through a pointer; WaitOne and ReleaseMutex should be called in pairs,
	/// each WaitOne followed by one ReleaseMutex, between construction and Dispose.
	/// </summary>
	public class TextLoggingMutex : IDisposable
	{
		#region Private Functions

		private void _Dispose()
		{
			this._CleanUp();
		}

		/// <summary>
		/// The TextLoggingMutex pointer is cast to InterprocessMutex for deletion, because
		/// DeleteInterprocessMutex takes that type.
		/// </summary>
		private unsafe void _CleanUp()
		{
			Rendario.Logging.FileLogWriter.TextLoggingMutex* textLoggingMutex = this.m_textLoggingMutex;
			if (textLoggingMutex != null)
			{
				// After deletion the pointer is cleared, so a second Dispose skips the native
				// delete.
				NordeNo.DeleteInterprocessMutex((Rendario.Logging.FileLogWriter.InterprocessMutex*)textLoggingMutex);
				this.m_textLoggingMutex = null;
			}
			this.m_textLoggingMutex = null;
		}
		#endregion

		#region Public Functions

		/// <summary>
		/// Passes the pointer without a null check, so call this only before Dispose. GC.KeepAlive
		/// keeps the wrapper reachable until the native wait returns.
		/// </summary>
		public unsafe void WaitOne()
		{
			{
				NordeNo.InterprocessMutexWaitOne((Rendario.Logging.FileLogWriter.InterprocessMutex*)m_textLoggingMutex);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Same precondition as WaitOne: the pointer is used as-is, so call this only before
		/// Dispose.
		/// </summary>
		public unsafe void ReleaseMutex()
		{
			{
				NordeNo.InterprocessMutexReleaseMutex((Rendario.Logging.FileLogWriter.InterprocessMutex*)m_textLoggingMutex);
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region Protected Functions

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			{
				this._Dispose();
			}
			else
			{
				this._CleanUp();
			}
		}
		#endregion

		#region Public Functions


		public void Dispose()
		{
			this.Dispose(true);

			/* Take yourself off the Finalization queue */
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion

		#region Implementation

		/// <summary>
		/// Owned native mutex; it is null once cleanup has run.
		/// </summary>
		private unsafe Rendario.Logging.FileLogWriter.TextLoggingMutex* m_textLoggingMutex;

		#endregion

	}
}



namespace Rendario.Infra.LogWriter
{
	public partial class CircularFileLogWriter : ILogWriter, IDisposable
	{
		#region Private Functions

		/// <summary>
		/// Adds nothing beyond _CleanUp, which Dispose(false) also calls directly.
		/// </summary>
		private void _Dispose()
		{
			this._CleanUp();
		}
		#endregion

		#region Public Functions

		/// <summary>
		/// Formats, then forwards to the overload that takes a finished message; the fixed-arity
		/// overloads below follow the same steps.
		/// </summary>
		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, params Object[] args)
		{
			{
				String message = String.Format(messageFormat, args);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1, Object arg2, Object arg3)
		{
			{
				String message = String.Format(messageFormat, arg0, arg1, arg2, arg3);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1, Object arg2)
		{
			{
				String message = String.Format(messageFormat, arg0, arg1, arg2);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1)
		{
			{
				String message = String.Format(messageFormat, arg0, arg1);
				this.Report(severity, category, originator, message);
			}
		}

		public virtual void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0)
		{
			{
				String message = String.Format(messageFormat, arg0);
				this.Report(severity, category, originator, message);
			}
		}
		#endregion

		#region Protected Functions

		/// <summary>
		/// Both branches release the native circular writer through _CleanUp.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			{
				this._Dispose();
			}
			else
			{
				this._CleanUp();
			}
		}
		#endregion

		#region Public Functions


		public void Dispose()
		{
			this.Dispose(true);

			/* Take yourself off the Finalization queue */
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion

		#region Implementation

		/// <summary>
		/// Native circular writer owned by this wrapper.
		/// </summary>
		private unsafe Rendario.Logging.LogWriterAPI.CircularFileLogWriter* m_logWriter;

		#endregion

	}
	/// <summary>
	/// Serializable exception; all four constructors only forward to ApplicationException.
	/// </summary>
	[Serializable()]
	public class CircularFileLogWriterException : ApplicationException
	{
		#region Public Constructors

		public CircularFileLogWriterException(System.Runtime.Serialization.SerializationInfo serInfo, System.Runtime.Serialization.StreamingContext ctx) : base(serInfo, ctx)
		{
		}

		public CircularFileLogWriterException(String message, Exception innerException) : base(message, innerException)
		{
		}

		public CircularFileLogWriterException(String message) : base(message)
		{
		}

		public CircularFileLogWriterException()
		{
		}
		#endregion
	}
}



namespace Rendario.Infra.LogWriter
{
	/// <summary>
	/// Sealed filtering front end over a CircularFileLogWriter; unlike FilteredTextLogWriter it
	/// does not implement ILogWriter.
	/// </summary>
	public sealed class FilteredCircularFileLogWriter : IDisposable
	{
		#region Public Constructors

		/// <summary>
		/// Same order as the text variant: a null config throws before the inner writer is created,
		/// and the file name, size and FlushAfterNPages are read once.
		/// </summary>
		public FilteredCircularFileLogWriter(ILogWriterConfiguration config)
		{
			{
				this.m_logWriter = null;
				this.m_config = config;
				if (config == null)
				{
					throw new ArgumentNullException("Parameter 'config' in ctor of FilteredCircularFileLogWriter could not be nullptr.");
				}
				this.m_logWriter = new CircularFileLogWriter(this.m_config.FileName, this.m_config.FileSize, this.m_config.FlushAfterNPages);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Null or "" throws; otherwise the settings come from a LogWriterRegistryConfiguration
		/// built from the path.
		/// </summary>
		public FilteredCircularFileLogWriter(String registryPath)
		{
			{
				if (String.IsNullOrEmpty(registryPath))
				{
					throw new ArgumentNullException("Parameter 'registryPath' in ctor of FilteredCircularFileLogWriter  could not be nullptr or empty string.");
				}
				this.m_logWriter = null;
				this.m_config = null;
				this.m_config = new LogWriterRegistryConfiguration(registryPath);
				this.m_logWriter = new CircularFileLogWriter(this.m_config.FileName, this.m_config.FileSize, this.m_config.FlushAfterNPages);
				GC.KeepAlive(this);
			}
		}
		#endregion



		#region Private Functions

		private void _Dispose()
		{
			this._CleanUp();
		}

		/// <summary>
		/// Disposes and clears the inner writer; the configuration is only dereferenced and is not
		/// disposed.
		/// </summary>
		private void _CleanUp()
		{
			CircularFileLogWriter logWriter = this.m_logWriter;
			if (logWriter != null)
			{
				logWriter.Dispose();
				this.m_logWriter = null;
			}
			this.m_config = null;
		}
		#endregion

		#region Public Functions

		/// <summary>
		/// The filter runs before String.Format, so a dropped message is never formatted and a bad
		/// format string throws only when the message passes the filter. Every overload below
		/// follows this order.
		/// </summary>
		public void Report(Severity severity, Category category, String originator, String messageFormat, params Object[] args)
		{
			{
				if (this.m_config.IsInterested(severity, category))
				{
					String message = String.Format(messageFormat, args);
					this.m_logWriter.Report(severity, category, originator, message);
				}
				GC.KeepAlive(this);
			}
		}

		public void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1, Object arg2, Object arg3)
		{
			{
				if (this.m_config.IsInterested(severity, category))
				{
					String message = String.Format(messageFormat, arg0, arg1, arg2, arg3);
					this.m_logWriter.Report(severity, category, originator, message);
				}
				GC.KeepAlive(this);
			}
		}

		public void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1, Object arg2)
		{
			{
				if (this.m_config.IsInterested(severity, category))
				{
					String message = String.Format(messageFormat, arg0, arg1, arg2);
					this.m_logWriter.Report(severity, category, originator, message);
				}
				GC.KeepAlive(this);
			}
		}

		public void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0, Object arg1)
		{
			{
				if (this.m_config.IsInterested(severity, category))
				{
					String message = String.Format(messageFormat, arg0, arg1);
					this.m_logWriter.Report(severity, category, originator, message);
				}
				GC.KeepAlive(this);
			}
		}

		public void Report(Severity severity, Category category, String originator, String messageFormat, Object arg0)
		{
			{
				if (this.m_config.IsInterested(severity, category))
				{
					String message = String.Format(messageFormat, arg0);
					this.m_logWriter.Report(severity, category, originator, message);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// For an already finished message only the filter check remains.
		/// </summary>
		public void Report(Severity severity, Category category, String originator, String message)
		{
			{
				if (this.m_config.IsInterested(severity, category))
				{
					this.m_logWriter.Report(severity, category, originator, message);
				}
				GC.KeepAlive(this);
			}
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Returns the configuration used for filtering; it returns null once the writer has been
		/// disposed.
		/// </summary>
		public ILogWriterConfiguration LogWriterConfiguration
		{
			get
			{
				return this.m_config;
			}
		}
		#endregion

		#region Protected Functions

		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			{
				this._Dispose();
			}
			else
			{
				this._CleanUp();
			}
		}
		#endregion

		#region Public Functions


		public void Dispose()
		{
			this.Dispose(true);

			/* Take yourself off the Finalization queue */
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion

		#region Implementation

		/// <summary>
		/// Created in the constructor and disposed only in _CleanUp.
		/// </summary>
		private CircularFileLogWriter m_logWriter;
		/// <summary>
		/// Queried on every Report and set to null on cleanup.
		/// </summary>
		private ILogWriterConfiguration m_config;

		#endregion

	}
	public sealed partial class LogWriterRegistryConfiguration : ILogWriterConfiguration, IDisposable
	{
		#region Private Functions

		private void _Dispose()
		{
			this._CleanUp();
		}
		#endregion

		#region Protected Functions

		/// <summary>
		/// Both branches reach _CleanUp, which releases m_impl.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			{
				this._Dispose();
			}
			else
			{
				this._CleanUp();
			}
		}
		#endregion

		#region Public Functions


		public void Dispose()
		{
			this.Dispose(true);

			/* Take yourself off the Finalization queue */
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion

		#region Implementation

		/// <summary>
		/// Native registry configuration held by this wrapper.
		/// </summary>
		private unsafe Rendario.Logging.LogWriterAPI.LogWriterRegistryConfiguration* m_impl;

		#endregion

	}
	/// <summary>
	/// Serializable exception; all four constructors only forward to ApplicationException.
	/// </summary>
	[Serializable()]
	public class LogWriterConfigurationException : ApplicationException
	{
		#region Public Constructors

		public LogWriterConfigurationException(System.Runtime.Serialization.SerializationInfo serInfo, System.Runtime.Serialization.StreamingContext ctx) : base(serInfo, ctx)
		{
		}

		public LogWriterConfigurationException(String message, Exception innerException) : base(message, innerException)
		{
		}

		public LogWriterConfigurationException(String message) : base(message)
		{
		}

		public LogWriterConfigurationException()
		{
		}
		#endregion
	}
}
