using System.Threading.Tasks;
using Rendario.Applications.Common.Omp.Interface.Types;
using TemApp.Core.Utilities.Tasks;

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// Takes acquired files off the camera PC: schedules offloads and publishes their metadata.
    /// </summary>
    public interface IOffloadingHandler
    {
        Task<OffloadResult> OffloadAsync(OffloadRequestDetails details);

        Task<PublishMetadataResult> PublishMetadataAsync(PublishMetadataRequestDetails details);

        Task AllOffloadsRequestedAsync(string fileNamePrefix, Result result);
    }
}
