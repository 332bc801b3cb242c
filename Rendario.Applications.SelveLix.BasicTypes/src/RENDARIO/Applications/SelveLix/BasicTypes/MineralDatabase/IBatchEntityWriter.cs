/*
 * Writes entities to a database either in one call or through a disposable streaming writer.
 */
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    public interface IBatchEntityWriter<T>
    {
        void WriteToDb(IEnumerable<T> entities);
        IStreamingDatabaseBulkWriter<T> StreamEntitiesToDatabase();
    }
}
