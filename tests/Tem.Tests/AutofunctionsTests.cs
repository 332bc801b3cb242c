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
        private readonly BlockingCollection<ExecutionStateChangedEventArgs> events = new BlockingCollection<ExecutionStateChangedEventArgs>();

        public AutofunctionsTests()
        {
            TemApp.OneOmp.IOM4.Instrument.ConnectionFactory = () => new TemServerConnection(server);
            autofunctions = new AutofunctionsInterface();
            autofunctions.ExecutionStateChanged += (s, e) => events.Add(e);
        }

        public void Dispose()
        {
            autofunctions.Dispose();
            OneOmpFactory.DestroyOneOMP();
        }

        private ExecutionStateChangedEventArgs WaitForEnd()
        {
            ExecutionStateChangedEventArgs e;
            do
            {
                Assert.True(events.TryTake(out e, TimeSpan.FromSeconds(30)), "The autofunction did not end.");
            }
            while (e.ExecutionState == ExecutionState.Started || e.ExecutionState == ExecutionState.Running);
            return e;
        }

        [Fact]
        public void A_TEM_autofocus_with_a_camera_the_instrument_lacks_fails_and_keeps_the_defocus()
        {
            autofunctions.StartTemAutoFocus(new TemAcquisitionSettings { Camera = "Missing", ExposureTime = 0.1 });

            var end = WaitForEnd();

            Assert.Equal(ExecutionState.Failed, end.ExecutionState);
            Assert.Equal(AutofunctionId.TemAutoFocus, end.AutofunctionId);
            Assert.Contains("Missing", end.Message);
            Assert.Equal(0, server.Defocus);
        }
    }
}
