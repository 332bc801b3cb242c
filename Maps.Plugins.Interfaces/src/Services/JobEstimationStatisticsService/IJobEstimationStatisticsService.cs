/*
 * Records a named job's run time together with its parameters as a Json.NET JObject.
 */
namespace Maps.Plugins.Interfaces.Services.JobEstimationStatisticsService
{
    using Newtonsoft.Json.Linq;

    public interface IJobEstimationStatisticsService
    {
        void LogJobRuntime(string jobName, JObject jobParameters, System.TimeSpan jobRunTime);
    }
}
