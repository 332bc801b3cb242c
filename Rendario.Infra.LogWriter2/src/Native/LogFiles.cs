// The native file writers of Rendario.Logging behind the wrapper classes, written in C#.
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace Rendario.Infra.LogWriter
{
	/// <summary>
	/// Fixed-size binary log. A 16 byte header ("RLOG", write offset, file size, wrapped flag) is
	/// followed by records: total length, UTC file time, severity, category, originator length,
	/// originator and message in UTF-8. A record that does not fit before the end starts again
	/// after the header, behind a zero length marker.
	/// </summary>
	internal sealed class CircularFile : IDisposable
	{
		/// <summary>
		/// Four UInt32 header fields make up these 16 bytes, and records start right after them.
		/// </summary>
		private const int HeaderSize = 16;
		private const int PageSize = 4096;
		private readonly FileStream stream;
		private readonly BinaryWriter writer;
		private readonly UInt32 fileSize;
		private readonly UInt32 flushAfterNPages;
		private UInt32 writeOffset;
		private UInt32 wrapped;
		private long unflushed;

		internal CircularFile(String fileName, UInt32 fileSize, UInt32 flushAfterNPages)
		{
			string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
			Directory.CreateDirectory(folder);
			// A requested size below one page is raised to 4096 bytes.
			this.fileSize = Math.Max(fileSize, PageSize);
			this.flushAfterNPages = flushAfterNPages;
			// FileShare.Read lets other processes open the log for reading while it is written.
			this.stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
			this.writer = new BinaryWriter(this.stream, Encoding.UTF8);
			BinaryReader reader = new BinaryReader(this.stream);
			// An existing file is continued only if it has the magic word and the same configured
			// size. Otherwise it is resized and writing starts again after a new header.
			if (this.stream.Length >= HeaderSize && reader.ReadUInt32() == 0x474F4C52 && reader.ReadUInt32() is UInt32 offset && reader.ReadUInt32() == this.fileSize)
			{
				this.writeOffset = offset;
				this.wrapped = reader.ReadUInt32();
			}
			else
			{
				this.stream.SetLength(this.fileSize);
				this.writeOffset = HeaderSize;
				this.WriteHeader();
			}
		}

		internal void Write(Severity severity, Category category, String originator, String message)
		{
			byte[] originatorBytes = Encoding.UTF8.GetBytes(originator ?? String.Empty);
			byte[] messageBytes = Encoding.UTF8.GetBytes(message ?? String.Empty);
			// The fixed part is 22 bytes: length 4, file time 8, severity 4, category 4, and
			// originator length 2. For example, a 3-byte originator and a 10-byte message give 35
			// bytes.
			UInt32 length = (UInt32)(4 + 8 + 4 + 4 + 2 + originatorBytes.Length + messageBytes.Length);
			// This check is made before the lock, so an oversized entry throws without touching
			// the file.
			if (length > this.fileSize - HeaderSize)
			{
				throw new CircularFileLogWriterException("Log entry of " + length + " bytes does not fit in a log of " + this.fileSize + " bytes.");
			}
			lock (this)
			{
				// For example, with a size of 4096, an offset of 4080 and a length of 35, the
				// record would end at 4115. A zero length marker then goes at 4080, because 4
				// bytes still fit, and writing resumes at offset 16.
				if (this.writeOffset + length > this.fileSize)
				{
					if (this.writeOffset + 4 <= this.fileSize)
					{
						this.stream.Position = this.writeOffset;
						this.writer.Write(0u);
					}
					this.writeOffset = HeaderSize;
					this.wrapped = 1;
				}
				this.stream.Position = this.writeOffset;
				this.writer.Write(length);
				this.writer.Write(DateTime.UtcNow.ToFileTimeUtc());
				this.writer.Write((Int32)severity);
				this.writer.Write((UInt32)category);
				this.writer.Write((UInt16)originatorBytes.Length);
				this.writer.Write(originatorBytes);
				this.writer.Write(messageBytes);
				this.writeOffset += length;
				// The header is rewritten after each record, so the stored offset always points
				// past the latest record.
				this.WriteHeader();
				this.unflushed += length;
				// The long cast keeps the product from overflowing UInt32. With flushAfterNPages
				// 0, every record is flushed.
				if (this.unflushed >= (long)this.flushAfterNPages * PageSize)
				{
					this.writer.Flush();
					this.unflushed = 0;
				}
			}
		}

		private void WriteHeader()
		{
			this.stream.Position = 0;
			this.writer.Write(0x474F4C52u);
			this.writer.Write(this.writeOffset);
			this.writer.Write(this.fileSize);
			this.writer.Write(this.wrapped);
		}

		public void Dispose()
		{
			lock (this)
			{
				// Disposing the BinaryWriter also closes the underlying FileStream.
				this.writer.Dispose();
			}
		}
	}

	/// <summary>
	/// Text log of one line an entry; when the file passes fileSize it becomes name.1, older files
	/// move up one number, and files past rotationCount are removed.
	/// </summary>
	internal sealed class RotatingTextFile : IDisposable
	{
		/// <summary>
		/// The format arguments are 0 local time, 1 severity, 2 category, 3 originator and 4
		/// message.
		/// </summary>
		private const String DefaultPattern = "{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\t{3}\t{4}";
		private readonly String fileName;
		private readonly UInt32 fileSize;
		private readonly Int32 rotationCount;
		private readonly String pattern;
		private StreamWriter writer;

		internal RotatingTextFile(String fileName, UInt32 fileSize, Int32 rotationCount, String pattern)
		{
			this.fileName = fileName;
			this.fileSize = fileSize;
			this.rotationCount = rotationCount;
			this.pattern = String.IsNullOrEmpty(pattern) ? DefaultPattern : pattern;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
			this.writer = this.OpenWriter();
		}

		private StreamWriter OpenWriter()
		{
			// Append opens the file at its end. AutoFlush keeps BaseStream.Length current for the
			// size check in Write.
			return new StreamWriter(new FileStream(this.fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8) { AutoFlush = true };
		}

		internal void Write(Severity severity, Category category, String originator, String message)
		{
			lock (this)
			{
				this.writer.WriteLine(String.Format(this.pattern, DateTime.Now, severity, category, originator, message));
				// The size is checked after the line is written, so a file can pass fileSize by
				// one line.
				if (this.writer.BaseStream.Length >= this.fileSize)
				{
					this.writer.Dispose();
					File.Delete(this.fileName + "." + this.rotationCount);
					// With rotationCount 3, the oldest file (.3) is deleted first. Then .2 moves
					// to .3, .1 to .2, and the current file to .1.
					for (int i = this.rotationCount - 1; i >= 1; i--)
					{
						if (File.Exists(this.fileName + "." + i))
						{
							File.Move(this.fileName + "." + i, this.fileName + "." + (i + 1));
						}
					}
					if (this.rotationCount > 0)
					{
						File.Move(this.fileName, this.fileName + ".1");
					}
					else
					{
						// With rotationCount 0, no old file is kept and the log simply starts
						// over.
						File.Delete(this.fileName);
					}
					this.writer = this.OpenWriter();
				}
			}
		}

		public void Dispose()
		{
			lock (this)
			{
				this.writer.Dispose();
			}
		}
	}

	/// <summary>
	/// Log settings read from a key under HKEY_LOCAL_MACHINE: FileName, FileSize, RotationCount,
	/// Pattern, FlushAfterNPages, and the Severity and Category masks an entry must match.
	/// </summary>
	internal sealed class RegistrySettings
	{
		internal String FileName;
		internal UInt32 FileSize;
		internal Int32 RotationCount;
		internal String Pattern;
		internal UInt32 FlushAfterNPages;
		internal Severity SeverityMask;
		internal Category CategoryMask;

		internal RegistrySettings(String registryPath)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryPath))
			{
				if (key == null)
				{
					throw new LogWriterConfigurationException("Registry key HKEY_LOCAL_MACHINE\\" + registryPath + " does not exist.");
				}
				this.FileName = (String)key.GetValue("FileName");
				// If a value is absent, the defaults are 1 MiB, 3 rotations and a flush after
				// every page.
				this.FileSize = Convert.ToUInt32(key.GetValue("FileSize", 1024 * 1024));
				this.RotationCount = Convert.ToInt32(key.GetValue("RotationCount", 3));
				this.Pattern = (String)key.GetValue("Pattern");
				this.FlushAfterNPages = Convert.ToUInt32(key.GetValue("FlushAfterNPages", 1));
				// 0x1F covers the five severity bits, Info through Trace.
				this.SeverityMask = (Severity)Convert.ToInt32(key.GetValue("Severity", 0x1F));
				// The value is read as Int32, and the unchecked casts keep its bits, so high
				// category bits such as Developer8 survive.
				this.CategoryMask = (Category)unchecked((UInt32)Convert.ToInt32(key.GetValue("Category", unchecked((int)Category.AllCategories))));
			}
		}

		internal Boolean IsInterested(Severity severity, Category category)
		{
			// An entry is accepted when it shares at least one bit with the severity mask and at
			// least one with the category mask.
			return (this.SeverityMask & severity) != 0 && (this.CategoryMask & category) != 0;
		}
	}
}
