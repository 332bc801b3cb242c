using Welteren.Report;
using Welteren.Utils.Common.Collections;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Rendario.Applications.SelveLix.BasicTypes.Report
{
    /// <summary>
    /// Completes bulk calculation where the generic model is kept abstract
    /// </summary>
    /// <typeparam name="TKey">The key which should be found in the result.</typeparam>
    public abstract class BulkSampleResultBase<TKey> :  IBulkSampleResult<TKey>
    {
        /// <summary>
        /// Gets or sets the bulk value.
        /// </summary>
        /// <value>
        /// The bulk value.
        /// </value>
        public abstract Dictionary<TKey, double> BulkValue { get; protected set; }

        /// <summary>
        /// Gets or sets the bulk value percentage.
        /// </summary>
        /// <value>
        /// The bulk value percentage.
        /// </value>
        public abstract Dictionary<TKey, double> BulkValuePercent { get; protected set; }

        /// <summary>
        /// Each value as a fraction of their total, so the results sum to 1.
        /// </summary>
        public static Dictionary<TKey, double> ComputePercents(Dictionary<TKey, double> values)
        {
            double total = 0;
            foreach (var value in values.Values)
            {
                total += value;
            }

            var result = new Dictionary<TKey, double>();
            foreach (var kvp in values)
            {
                result[kvp.Key] = kvp.Value / total;
            }

            return result;
        }
    }
}
