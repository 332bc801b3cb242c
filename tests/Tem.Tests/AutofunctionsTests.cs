/*
 * Runs TEM and STEM autofunctions against an in-memory TEM server state and checks how each ends
 * and what it does to defocus and stage. The constructor points the instrument's static connection
 * factory at this test's server, adds a camera and queues every ExecutionStateChanged event.
 * WaitForEnd takes queued events until it reaches one that is neither Started nor Running. Dispose
 * tears down the autofunctions, the OneOMP instance and the factory's instrument, so the next test
 * starts from a fresh server. The named collection runs these tests serially with any other class
 * in that collection.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Rendario.Applications.AutoFunctionsInterface.BusinessLogic;
using Rendario.Applications.Functions.Autofunctions;
using TemApp.OneOmp;
using TemServer;
using Xunit;

namespace Tem.Tests
{
    /// <summary>
    /// Autofunctions run through AutofunctionsInterface, which creates the instrument on the TEM server
    /// stand-in when it is first requested.
    /// </summary>
    [Collection("TEM server")]
    public class AutofunctionsTests : IDisposable
    {
        private readonly TemServerState server = new TemServerState();
        private readonly AutofunctionsInterface autofunctions;
        /// <summary>
        /// Events can be raised off the test thread; the blocking queue lets WaitForEnd wait for
        /// them with a timeout.
        /// </summary>
        private readonly BlockingCollection<ExecutionStateChangedEventArgs> events = new BlockingCollection<ExecutionStateChangedEventArgs>();

        public AutofunctionsTests()
        {
            // The factory is static, so it is reset here for each new server state.
            TemApp.OneOmp.IOM4.Instrument.ConnectionFactory = () => new TemServerConnection(server);
            server.Cameras.Add(TemServerCamera.Create(server, "TemCam"));
            autofunctions = new AutofunctionsInterface();
            autofunctions.ExecutionStateChanged += (s, e) => events.Add(e);
        }

        public void Dispose()
        {
            autofunctions.Dispose();
            OneOmpFactory.DestroyOneOMP();
            Rendario.Applications.Common.Omp.Interface.OmpFactory.SetInstrument(null);
        }

        private ExecutionStateChangedEventArgs WaitForEnd()
        {
            ExecutionStateChangedEventArgs e;
            do
            {
                // Each event gets up to 30 seconds; a longer gap fails the test.
                Assert.True(events.TryTake(out e, TimeSpan.FromSeconds(30)), "The autofunction did not end.");
            }
            while (e.ExecutionState == ExecutionState.Started || e.ExecutionState == ExecutionState.Running);
            return e;
        }

        [Fact]
        public void A_TEM_autofocus_brings_the_image_into_focus()
        {
            server.Defocus = 1e-7;

            autofunctions.StartTemAutoFocus(new TemAcquisitionSettings { Camera = "TemCam", ExposureTime = 0.01 });

            Assert.Equal(ExecutionState.Succeeded, WaitForEnd().ExecutionState);
            // Starting 1e-7 away, the result must land within ±5e-8 of zero.
            Assert.InRange(server.Defocus, -5e-8, 5e-8);
        }

        [Fact]
        public void A_TEM_auto_eucentric_brings_the_stage_to_eucentric_height_and_back_to_its_tilt()
        {
            server.StagePosition.z = 2e-7;

            autofunctions.StartTemAutoEucentric(new TemAcquisitionSettings { Camera = "TemCam", ExposureTime = 0.01 }, 0.2);

            Assert.Equal(ExecutionState.Succeeded, WaitForEnd().ExecutionState);
            Assert.InRange(server.StagePosition.z, -5e-8, 5e-8);
            // Tilt alpha must be back at 0, to nine decimal places, after the run.
            Assert.Equal(0, server.StagePosition.a, 9);
        }

        [Fact]
        public void A_STEM_auto_eucentric_brings_the_stage_to_eucentric_height_and_back_to_its_tilt()
        {
            // The STEM variant needs a scan detector; the constructor only adds a camera.
            server.StemDetectors.Add(TemServerScan.CreateDetector(server, "HAADF"));
            server.StagePosition.z = 2e-7;

            autofunctions.StartStemAutoEucentric(new StemAcquisitionSettings { Detector = "HAADF", DwellTime = 1e-6 }, 0.2);

            Assert.Equal(ExecutionState.Succeeded, WaitForEnd().ExecutionState);
            Assert.InRange(server.StagePosition.z, -5e-8, 5e-8);
            Assert.Equal(0, server.StagePosition.a, 9);
        }

        [Fact]
        public void An_aborted_TEM_autofocus_stops_and_restores_the_defocus()
        {
            server.Defocus = 1e-7;
            autofunctions.ExecutionStateChanged += (s, e) =>
            {
                // Aborts on the first Running event; this handler is added after the one that
                // queues events.
                if (e.ExecutionState == ExecutionState.Running) autofunctions.AbortRunningAutofunction();
            };

            autofunctions.StartTemAutoFocus(new TemAcquisitionSettings { Camera = "TemCam", ExposureTime = 0.05 });

            Assert.Equal(ExecutionState.Stopped, WaitForEnd().ExecutionState);
            // An abort must put the defocus back exactly, not merely near zero.
            Assert.Equal(1e-7, server.Defocus);
        }

        [Fact]
        public void A_TEM_autofocus_with_a_camera_the_instrument_lacks_fails_and_keeps_the_defocus()
        {
            autofunctions.StartTemAutoFocus(new TemAcquisitionSettings { Camera = "Missing", ExposureTime = 0.1 });

            var end = WaitForEnd();

            Assert.Equal(ExecutionState.Failed, end.ExecutionState);
            Assert.Equal(AutofunctionId.TemAutoFocus, end.AutofunctionId);
            Assert.Contains("Missing", end.Message);
            // Defocus is never set in this test, and it must still read 0.
            Assert.Equal(0, server.Defocus);
        }
    }
}
