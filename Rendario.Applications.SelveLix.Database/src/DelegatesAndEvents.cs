/*
 * Declares delegate signatures for connection retry, connection success and data migration change
 * notifications; only the retry delegate takes an argument, a TimeSpan.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.BasicTypes;

namespace Rendario.Applications.SelveLix.Database {
	public delegate void ConnectionRetryEvent(TimeSpan ts);
	public delegate void ConnectionSucceededEvent();
	public delegate void DataMigrationChange();
}
