/*
 * Runs SqlGuid-ordered sorts on Task.Factory.StartNew tasks. SortBySqlGuid copies the input into a
 * new list before sorting. SortEmbeddedEntityFromPreviousTask blocks its task on the upstream
 * task, then sorts in place whatever list the extractor returns. A faulted upstream makes Wait
 * throw, which faults the returned task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Welteren.Utils.Common.Collections
{
    public static class SqliteGuidSorter
    {
        public static Task<List<T>> SortBySqlGuid<T>(IEnumerable<T> originalData, Func<T, Guid> guidExtractor)
        {
            var sqliteTask = Task.Factory.StartNew(() =>
            {
                var sortedData = originalData.ToList();
                sortedData.Sort(new SqlGuidComparer<T>(guidExtractor));
                return sortedData;
            });
            return sqliteTask;
        }

        public static Task<List<T>> SortEmbeddedEntityFromPreviousTask<TUpstream, T>(Task<List<TUpstream>> originatingTaskResult, Func<List<TUpstream>, List<T>> resultExtractorFunc, Func<T, Guid> guidExtractor)
        {
            var sortedEmbeddedData = Task.Factory.StartNew(() =>
            {
                originatingTaskResult.Wait();
                var resultSoFar = originatingTaskResult.Result;

                var embeddedData = resultExtractorFunc(resultSoFar);
                embeddedData.Sort(new SqlGuidComparer<T>(guidExtractor));
                return embeddedData;
            });
            return sortedEmbeddedData;
        }
    }
}
