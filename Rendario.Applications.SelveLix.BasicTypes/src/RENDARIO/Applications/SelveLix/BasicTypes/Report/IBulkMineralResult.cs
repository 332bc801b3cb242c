using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;

namespace Rendario.Applications.SelveLix.BasicTypes.Report
{
    /// <summary>
    /// The summary bulk / average mineral results for a sample.
    /// </summary>
    public abstract class IBulkMineralResult : BulkSampleResultBase<CompositionalRangeEntry>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IBulkMineralResult"/> class
        /// </summary>
        protected IBulkMineralResult()
        {
        }
    }
}
