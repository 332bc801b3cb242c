/*
 * Pushes every item of a sequence into a BlockingCollection and can mark the collection complete
 * for adding afterwards.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Welteren.Utils.Common.Collections
{
    public static class BlockingCollectionExtensions
    {
        public static void AddFromEnumerable<T>(this BlockingCollection<T> targetCollection, IEnumerable<T> sourceData, bool completeAddingWhenDone, CancellationToken cancellationToken)
        {
            try
            {
                foreach (var data in sourceData)
                {
                    targetCollection.Add(data, cancellationToken);
                }
            }
            finally
            {
                // Inside finally so consumers waiting on the collection are released even when
                // enumeration fails or the token cancels the Add.
                if (completeAddingWhenDone)
                    targetCollection.CompleteAdding();
            }
        }
    }
}
