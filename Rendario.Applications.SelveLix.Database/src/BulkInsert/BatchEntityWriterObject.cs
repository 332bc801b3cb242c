using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.Database.BulkInsert
{
    /// <summary>
    /// The order of FieldDefinitions defines the column order of the insert. Each field pairs a
    /// column name in TableName with a getter on T.
    /// </summary>
    public interface BatchEntityWriterObject<T>
    {
        /// <summary>
        /// The name of the database table this class will write data for
        /// </summary>
        string TableName { get; }

        /// <summary>
        /// Should create and save ordered batched insert fields with a string name mapping to the db and a getter expression to generate data value
        /// </summary>
        IEnumerable<BatchedInsertField<T>> FieldDefinitions { get; }
    }
}
