/*
 * Implements IOffloadingHandler as a singleton that does no work. Every call returns a task that
 * has already completed, the two request methods with a default-constructed result. No input is
 * inspected, so callers that await these calls continue at once.
 */
using System.Threading.Tasks;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using TemApp.Core.Utilities.Tasks;

namespace TemApp.OneOmp.Generic
{
    public sealed class UnAvailableOffloadingHandler : IOffloadingHandler
    {
        public static IOffloadingHandler Instance { get; } = new UnAvailableOffloadingHandler();

        private UnAvailableOffloadingHandler()
        {
        }

        public Task<OffloadResult> OffloadAsync(OffloadRequestDetails details)
        {
            return Task.FromResult(new OffloadResult());
        }

        public Task<PublishMetadataResult> PublishMetadataAsync(PublishMetadataRequestDetails details)
        {
            return Task.FromResult(new PublishMetadataResult());
        }

        public Task AllOffloadsRequestedAsync(string fileNamePrefix, Result result)
        {
            return Task.CompletedTask;
        }
    }
}
