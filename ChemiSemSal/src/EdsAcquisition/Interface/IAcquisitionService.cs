using System;
using System.Threading.Tasks;

namespace ChemiSemSal.EdsAcquisition.Interface
{
    /// <summary>
    /// Check IsEnabled before Prepare, which throws when disabled.
    /// </summary>
    public interface IAcquisitionService : IDisposable
    {
        bool IsEnabled { get; }

        Task<ITileAcquisition> Prepare();
    }
}
