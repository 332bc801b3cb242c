using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using HealthMonitoring;
using Rendario.Applications.Perseus.Plugin.TEM.HealthMonitoring;
using Xunit;

namespace Tomography.Tests
{
    public class HealthMonitoringTests
    {
        // TaskStates: Idle 1, Paused 2, Running 3, Terminated 4, Stopped 5, Completed 6.
        [Fact]
        public async Task EachReporterSendsItsParametersToTheMonitoringService()
        {
            // Started before the monitor listens, so the start values of the parameters are not
            // among what it receives.
            var proxy = new HealthMonitoringServiceProxy();
            proxy.StartHealthMonitoring();
            using (var monitor = new HealthMonitoringServiceStandIn("MAPS"))
            {
                await new HealthMonitoringApplicationReporter(proxy).ReportApplicationStarted();
                await new HealthMonitoringAcquisitionReporter(proxy).ReportAcquisitionFailed();
                await new HealthMonitoringEdsAcquisitionReporter(proxy).ReportEdsAcquisitionCompleted();
                await new HealthMonitoringStitchingStatusReporter(proxy).ReportStitchingIsRunning();
                await new HealthMonitoringJobStatusReporter(proxy).ReportJobStopped();
                await new HealthMonitoringAlignmentsReporter(proxy).ReportLocalAlignmentPaused();
                await new HealthMonitoringAutoFunctionsReporter(proxy).ReportAutoFocusCompleted();
                await new HealthMonitoringStageReporter(proxy).ReportStageIsIdle(0.001, -0.002, 0.0003);

                Assert.Equal(new object[] { 1L }, Sent(monitor, "ApplicationState"));
                // Reporting an end state sends it and then Idle: a failed acquisition gives
                // Terminated 4 followed by Idle 1, while running 3 and paused 2 below each send
                // one value only.
                Assert.Equal(new object[] { 4L, 1L }, Sent(monitor, "AcquisitionState"));
                Assert.Equal(new object[] { 6L, 1L }, Sent(monitor, "EdsAcquisitionState"));
                Assert.Equal(new object[] { 3L }, Sent(monitor, "StitchingState"));
                Assert.Equal(new object[] { 5L, 1L }, Sent(monitor, "JobState"));
                Assert.Equal(new object[] { 2L }, Sent(monitor, "LocalAlignmentState"));
                Assert.Equal(new object[] { 6L, 1L }, Sent(monitor, "AutoFocusState"));
                Assert.Equal(new object[] { 1L }, Sent(monitor, "StageState"));
                // Only the last value of each position key is compared, so earlier values sent to
                // these keys do not affect the result.
                Assert.Equal(new object[] { 0.001, -0.002, 0.0003 }, new[] { "StagePositionX", "StagePositionY", "StagePositionZ" }.Select(k => Sent(monitor, k).Last()));
            }
        }

        [Fact]
        public async Task OfflineMonitoringSendsNothing()
        {
            var proxy = new HealthMonitoringServiceProxy();
            proxy.StartHealthMonitoring();
            using (var monitor = new HealthMonitoringServiceStandIn("MAPS"))
            {
                proxy.StartHealthMonitoring(offline: true);
                await new HealthMonitoringJobStatusReporter(proxy).ReportJobIsRunning();
                await new HealthMonitoringStageReporter(proxy).ReportStageIsMoving();
                proxy.StartHealthMonitoring();

                Assert.Empty(monitor.Received);
            }
        }

        /// <summary>
        /// Assert.Equal compares sequences in order, so the values are expected in the order they
        /// were sent.
        /// </summary>
        private static List<object> Sent(HealthMonitoringServiceStandIn monitor, string key) => monitor.ValuesOf(key);
    }
}
