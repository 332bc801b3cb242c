/*
 * Read-only collection that adds a 64-bit LongCount beside the inherited int Count.
 */
using System.Collections.Generic;

namespace Welteren.Utils.Common.Collections
{
    public interface IReadOnlyCollectionLong<out T> : IReadOnlyCollection<T>
    {
        long LongCount { get; }
    }
}
