using Welteren.Utils.Common.QSUtils;

namespace Rendario.Applications.SelveLix.BasicTypes.Report
{    
    /// <summary>
    /// The summary bulk / average element result for a sample.
    /// </summary>
    public abstract class IBulkElementResult : BulkSampleResultBase<QSElement>
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="IBulkElementResult"/> class.
        /// </summary>
        protected IBulkElementResult()
        {
        }
    }
}
