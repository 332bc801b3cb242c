using System;
using System.Threading.Tasks;

namespace ChemiSemSal.EdsAcquisition.Interface
{
    /// <summary>
    /// Save may be awaited once the acquisition has been prepared; both members throw after
    /// Dispose.
    /// </summary>
    public interface ITileAcquisition : IDisposable
    {
        IAcquiredData AcquiredData { get; }

        Task Save(string path);
    }
}
