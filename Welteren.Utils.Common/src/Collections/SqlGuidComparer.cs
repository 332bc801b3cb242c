/*
 * Orders items by a Guid taken from each through the supplied function, compared as SqlGuid, which
 * follows SQL Server uniqueidentifier ordering rather than Guid.CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace Welteren.Utils.Common.Collections
{
    public sealed class SqlGuidComparer<T> : IComparer<T>
    {
        private readonly Func<T, Guid> _guidExtractor;

        public SqlGuidComparer(Func<T, Guid> funcGuidExtractor)
        {
            _guidExtractor = funcGuidExtractor;
        }

        public int Compare(T a, T b)
        {
            var sqlGuidA = new SqlGuid(_guidExtractor(a));
            var sqlGuidB = new SqlGuid(_guidExtractor(b));
            return sqlGuidA.CompareTo(sqlGuidB);
        }
    }
}
