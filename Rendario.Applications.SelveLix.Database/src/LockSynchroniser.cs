using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Welteren.Utils.Common.Disposable;

namespace Rendario.Applications.SelveLix.Database
{
	/// <summary>
	/// Maintains a single instance of a reader writer lock for all providers.
	/// </summary>
	public class LockSynchroniser
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LockSynchroniser"/> class.
		/// </summary>
		/// <param name="lockRecursionPolicy">The lock recursion policy.</param>
		public LockSynchroniser(LockRecursionPolicy lockRecursionPolicy)
		{
			_lockRecursionPolicy = lockRecursionPolicy;
		}

		/// <summary>
		/// Gets or creates the lock for the given path.
		/// </summary>
		/// <param name="path">
		/// The path to the file. The isn't checked to see if it exists. 
		/// </param>
		/// <returns>
		/// A lock that should be used only with that path.
		/// </returns>
		/// <exception cref="System.ArgumentException">Invalid Path</exception>
		public ReaderWriterLockSlimTrace GetOrCreateLock(string path)
		{
			try
			{
				// Relative and absolute forms of a path resolve to one full path and share one
				// lock.
				string fullPath = Path.GetFullPath(path);
				// Lower-casing makes paths differing only in case share a lock, matching
				// case-insensitive file systems.
				string lowercasePath = fullPath.ToLowerInvariant();
				// TryAdd keeps the first lock stored for a path; a lock created by a losing
				// concurrent caller is simply discarded.
				_locks.TryAdd(lowercasePath, new ReaderWriterLockSlimTrace(new ReaderWriterLockSlim(_lockRecursionPolicy)));
				return _locks[lowercasePath];
			}
			catch (IOException e)
			{
				// IO failures while resolving the path are reported as an invalid argument.
				throw new ArgumentException("Invalid Path", e);
			}
		}

		private readonly LockRecursionPolicy _lockRecursionPolicy;
		private readonly ConcurrentDictionary<string, ReaderWriterLockSlimTrace> _locks = new ConcurrentDictionary<string, ReaderWriterLockSlimTrace>();
	}
}
