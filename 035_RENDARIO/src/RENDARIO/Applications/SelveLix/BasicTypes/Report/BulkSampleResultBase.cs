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
    }
}
