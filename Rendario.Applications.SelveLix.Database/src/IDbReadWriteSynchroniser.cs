using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Welteren.Utils.Common;

namespace Rendario.Applications.SelveLix.Database
{
	/// <summary>Co-ordinates SQLite reading and writing. This class is responsible for ensuring that two writes cannot occur at the same time, which is how Sqlite.Data, the library behind Entity Framework, works.</summary>
	/// <remarks>Usage: wrap a database write within a lambda passed to ScheduleWriteTask.</remarks>
	public interface IDbReadWriteSynchroniser
	{
		/// <summary>
		/// Queues the action so that SQLite writes never overlap. Reads do not go through this
		/// method.
		/// </summary>
		void ScheduleWriteTask(Action action);

		Task Stop();
		/// <summary>
		/// Waits for every write queued so far to finish. Call it before reading data that depends
		/// on those writes.
		/// </summary>
		void BlockUntilWritesFinished();
	}
}
