// The native half of this mixed-mode assembly (the C++ Rendario.Logging writers that the wrapper
// classes hold by pointer), written in C#: each native object is a small block of unmanaged memory
// holding a handle to the object that does the file work.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Rendario.Infra.LogWriter;

namespace Rendario.Logging.FileLogWriter
{
	/// <summary>
	/// Each struct is one pointer-sized field, and this code handles it only through pointers.
	/// NordeNo.Target reads the block's first IntPtr with a raw cast rather than by field name, so
	/// Target must stay the first and only field.
	/// </summary>
	internal struct TextLogWriter { internal IntPtr Target; }
	internal struct ITextLogWriterConfiguration { internal IntPtr Target; }
	internal struct InterprocessMutex { internal IntPtr Target; }
	internal struct TextLoggingMutex { internal IntPtr Target; }
}

namespace Rendario.Logging.LogWriterAPI
{
	/// <summary>
	/// These have the same one-handle layout as the FileLogWriter structs. A CircularFileLogWriter
	/// block holds a CircularFile handle and a LogWriterRegistryConfiguration block holds a
	/// RegistrySettings handle.
	/// </summary>
	internal struct CircularFileLogWriter { internal IntPtr Target; }
	internal struct LogWriterRegistryConfiguration { internal IntPtr Target; }
}

namespace Rendario.Infra.LogWriter
{
	internal static unsafe class NordeNo
	{
		private static readonly List<IDisposable> openWriters = new List<IDisposable>();

		/// <summary>
		/// Stores a normal GCHandle to target in sizeof(IntPtr) bytes of unmanaged memory. The
		/// handle keeps target from being collected until delete frees it. T only gives the pointer
		/// its type.
		/// </summary>
		internal static T* New<T>(object target) where T : unmanaged
		{
			IntPtr block = Marshal.AllocHGlobal(sizeof(IntPtr));
			*(IntPtr*)block = GCHandle.ToIntPtr(GCHandle.Alloc(target));
			return (T*)block;
		}

		/// <summary>
		/// Precondition: native came from New and has not yet gone through delete. Callers cast the
		/// result, so a block holding another kind of object throws InvalidCastException at their
		/// cast.
		/// </summary>
		internal static object Target(void* native)
		{
			return GCHandle.FromIntPtr(*(IntPtr*)native).Target;
		}

		/// <summary>
		/// The handle is freed before the block because its value is read out of the block. After
		/// this call the pointer must not reach Target again.
		/// </summary>
		internal static void delete(void* native, UInt64 size)
		{
			GCHandle.FromIntPtr(*(IntPtr*)native).Free();
			Marshal.FreeHGlobal((IntPtr)native);
		}

		/// <summary>
		/// Disposes each registered writer while holding the lock, then empties the list. If one
		/// Dispose throws, the writers after it stay open and the list still holds them all.
		/// </summary>
		internal static void loggingShutdown()
		{
			lock (openWriters)
			{
				foreach (IDisposable writer in openWriters)
				{
					writer.Dispose();
				}
				openWriters.Clear();
			}
		}

		private static T Open<T>(T writer) where T : IDisposable
		{
			lock (openWriters)
			{
				openWriters.Add(writer);
			}
			return writer;
		}

		/// <summary>
		/// Removing a writer that loggingShutdown already cleared does nothing, but Dispose still
		/// runs on it. Dispose runs after the lock is released, so other Open and Close calls are
		/// not held up by it.
		/// </summary>
		private static void Close(object writer)
		{
			lock (openWriters)
			{
				openWriters.Remove((IDisposable)writer);
			}
			((IDisposable)writer).Dispose();
		}

		internal static Rendario.Logging.FileLogWriter.TextLogWriter* TextLogWriterConstructor(String fileName, UInt32 fileSize, Int32 rotationCount, String pattern)
		{
			return New<Rendario.Logging.FileLogWriter.TextLogWriter>(Open(new RotatingTextFile(fileName, fileSize, rotationCount, pattern)));
		}

		internal static void TextLogWriterDestructor(Rendario.Logging.FileLogWriter.TextLogWriter* writer)
		{
			Close(Target(writer));
		}

		internal static void TextLogWriterReport(Rendario.Logging.FileLogWriter.TextLogWriter* writer, Severity severity, Category category, String originator, String message)
		{
			((RotatingTextFile)Target(writer)).Write(severity, category, originator, message);
		}

		internal static Rendario.Logging.LogWriterAPI.CircularFileLogWriter* CircularFileLogWriterConstructor(String fileName, UInt32 fileSize, UInt32 flushAfterNPages)
		{
			return New<Rendario.Logging.LogWriterAPI.CircularFileLogWriter>(Open(new CircularFile(fileName, fileSize, flushAfterNPages)));
		}

		internal static void CircularFileLogWriterDestructor(Rendario.Logging.LogWriterAPI.CircularFileLogWriter* writer)
		{
			Close(Target(writer));
		}

		internal static void CircularFileLogWriterReport(Rendario.Logging.LogWriterAPI.CircularFileLogWriter* writer, Severity severity, Category category, String originator, String message)
		{
			((CircularFile)Target(writer)).Write(severity, category, originator, message);
		}

		internal static RegistrySettings Settings(void* configuration)
		{
			return (RegistrySettings)Target(configuration);
		}

		internal static void DeleteInterprocessMutex(Rendario.Logging.FileLogWriter.InterprocessMutex* mutex)
		{
			((Mutex)Target(mutex)).Dispose();
			delete(mutex, 8uL);
		}

		/// <summary>
		/// A Mutex is owned by a thread, so the matching InterprocessMutexReleaseMutex must run on
		/// the thread that waited here, or ReleaseMutex throws.
		/// </summary>
		internal static void InterprocessMutexWaitOne(Rendario.Logging.FileLogWriter.InterprocessMutex* mutex)
		{
			((Mutex)Target(mutex)).WaitOne();
		}

		internal static void InterprocessMutexReleaseMutex(Rendario.Logging.FileLogWriter.InterprocessMutex* mutex)
		{
			((Mutex)Target(mutex)).ReleaseMutex();
		}
	}
}
