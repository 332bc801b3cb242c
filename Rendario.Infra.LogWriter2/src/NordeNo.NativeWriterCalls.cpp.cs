/*
 * Connects the public log writer and configuration classes to NordeNo. Each constructor asks
 * NordeNo for a block that holds the managed object doing the work and keeps the pointer in
 * m_logWriter or m_impl. Every Report or property call passes that pointer back, and the _CleanUp
 * methods release it and set the field to null. The writer constructors rewrap only an
 * IOException, adding the file name to the message.
 */
using System;
using System.IO;

namespace Rendario.Infra.LogWriter
{
	public partial class TextLogWriter
	{
		public unsafe TextLogWriter(String fileName, UInt32 fileSize, Int32 rotationCount, String pattern)
		{
			try
			{
				// Only IOException is rewrapped. Any other exception from opening the file leaves
				// the constructor unchanged and m_logWriter unset.
				this.m_logWriter = NordeNo.TextLogWriterConstructor(fileName, fileSize, rotationCount, pattern);
			}
			catch (IOException e)
			{
				throw new TextFileLogWriterException("Cannot open text log " + fileName + ".", e);
			}
		}

		~TextLogWriter()
		{
			this.Dispose(false);
		}

		public virtual unsafe void Report(Severity severity, Category category, String originator, String message)
		{
			NordeNo.TextLogWriterReport(this.m_logWriter, severity, category, originator, message);
			// Keeps this wrapper reachable until the call returns, so its finalizer cannot run
			// while the write behind m_logWriter is still in progress.
			GC.KeepAlive(this);
		}
	}

	public partial class CircularFileLogWriter
	{
		/// <summary>
		/// Flushes after every page written.
		/// </summary>
		public CircularFileLogWriter(String fileName, UInt32 fileSize) : this(fileName, fileSize, 1)
		{
		}

		public unsafe CircularFileLogWriter(String fileName, UInt32 fileSize, UInt32 flushAfterNPages)
		{
			try
			{
				this.m_logWriter = NordeNo.CircularFileLogWriterConstructor(fileName, fileSize, flushAfterNPages);
			}
			catch (IOException e)
			{
				throw new CircularFileLogWriterException("Cannot open circular log " + fileName + ".", e);
			}
		}

		~CircularFileLogWriter()
		{
			this.Dispose(false);
		}

		private unsafe void _CleanUp()
		{
			// Reading the field into a local and clearing it at the end means a second call finds
			// null and does nothing.
			Rendario.Logging.LogWriterAPI.CircularFileLogWriter* logWriter = this.m_logWriter;
			if (logWriter != null)
			{
				NordeNo.CircularFileLogWriterDestructor(logWriter);
				// Order matters here. The destructor reaches the CircularFile through the handle
				// in the block, so delete, which frees that handle and the block, must come after
				// it.
				NordeNo.delete(logWriter, 16uL);
				this.m_logWriter = null;
			}
		}

		public virtual unsafe void Report(Severity severity, Category category, String originator, String message)
		{
			NordeNo.CircularFileLogWriterReport(this.m_logWriter, severity, category, originator, message);
			GC.KeepAlive(this);
		}
	}

	public sealed partial class TextLogWriterRegistryConfiguration
	{
		public unsafe TextLogWriterRegistryConfiguration(String registryPath)
		{
			// Every property below resolves this block on each call, so they are valid only until
			// _CleanUp sets m_impl to null; nothing is cached here.
			this.m_impl = NordeNo.New<Rendario.Logging.FileLogWriter.ITextLogWriterConfiguration>(new RegistrySettings(registryPath));
		}

		private unsafe void _CleanUp()
		{
			if (this.m_impl != null)
			{
				NordeNo.delete(this.m_impl, 8uL);
				this.m_impl = null;
			}
		}

		public unsafe String FileName { get { return NordeNo.Settings(this.m_impl).FileName; } }
		public unsafe UInt32 FileSize { get { return NordeNo.Settings(this.m_impl).FileSize; } }
		public unsafe Int32 RotationCount { get { return NordeNo.Settings(this.m_impl).RotationCount; } }
		public unsafe String Pattern { get { return NordeNo.Settings(this.m_impl).Pattern; } }

		public unsafe Boolean IsInterested(Severity severity, Category category)
		{
			return NordeNo.Settings(this.m_impl).IsInterested(severity, category);
		}
	}

	public sealed partial class LogWriterRegistryConfiguration
	{
		public unsafe LogWriterRegistryConfiguration(String registryPath)
		{
			this.m_impl = NordeNo.New<Rendario.Logging.LogWriterAPI.LogWriterRegistryConfiguration>(new RegistrySettings(registryPath));
		}

		private unsafe void _CleanUp()
		{
			if (this.m_impl != null)
			{
				NordeNo.delete(this.m_impl, 8uL);
				this.m_impl = null;
			}
		}

		public unsafe String FileName { get { return NordeNo.Settings(this.m_impl).FileName; } }
		public unsafe UInt32 FileSize { get { return NordeNo.Settings(this.m_impl).FileSize; } }
		public unsafe UInt32 FlushAfterNPages { get { return NordeNo.Settings(this.m_impl).FlushAfterNPages; } }

		public unsafe Boolean IsInterested(Severity severity, Category category)
		{
			return NordeNo.Settings(this.m_impl).IsInterested(severity, category);
		}
	}
}
