/*
 * Checks that failures in microscope work started by a command reach the user as an "Error"
 * message and leave the view usable. The dialog mock signals a ManualResetEventSlim when that
 * message is shown. Each test waits on it for up to five seconds because the failing work does not
 * finish on the test thread.
 */
using System;
using System.Threading;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Moq;
using Plugin.Cryo.Manager;
using Plugin.Cryo.ViewModels;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Xunit;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Cryo.Tests
{
    /// <summary>
    /// Stage jobs run on pool threads: a failing microscope is reported there, and the program goes on.
    /// </summary>
    public class StageFailureTests
    {
        private readonly CryoHost host = new CryoHost();
        /// <summary>
        /// DefaultValue.Mock makes s.Stage return a mock, which lets the recursive Stage setups
        /// below take effect.
        /// </summary>
        private readonly Mock<ISemManager> sem = new Mock<ISemManager> { DefaultValue = DefaultValue.Mock };
        private readonly ManualResetEventSlim reported = new ManualResetEventSlim();

        public StageFailureTests()
        {
            // Only a message titled "Error" sets the event. Any other message leaves the wait to
            // time out.
            host.Of<IDialogService>().Setup(d => d.ShowMessage("Error", It.IsAny<string>(), It.IsAny<MessageDialog.ButtonPreset>(), It.IsAny<MessageDialog.DialogIcon>()))
                .Callback(() => reported.Set());
        }

        [Fact]
        public void DrivingToASiteWhileTheMicroscopeConnectionIsLostIsReported()
        {
            var site = host.AddLayer("Lamella 1", new Position(0.001, 0.002, 0, 0, 0, 0));
            host.LayerManager.AddLayer(site, LayerType.Lamella);
            // Both the move and the stage-to-mechanical conversion throw, so the drive fails
            // whichever of the two it calls.
            sem.Setup(s => s.MoveTo(It.IsAny<object>(), It.IsAny<Position>())).Throws(new InvalidOperationException("Connection lost"));
            sem.Setup(s => s.Stage.StageToMechanical(It.IsAny<Position>())).Throws(new InvalidOperationException("Connection lost"));
            var siteView = new SiteViewModel(site, (SiteParameters)host.LayerManager.GetParameters(site), host.ProjectSettings, host.Settings, sem.Object,
                host.Of<IApplicationService>().Object, host.Of<ISystemLockService>().Object, host.Of<IDataStorageService>().Object, host.Of<IDispatcherService>().Object, host, host.Sites);

            siteView.DriveToMappingCommand.Execute(null);

            Assert.True(reported.Wait(5000));
        }

        [Fact]
        public void TiltingAStageThatReportsNoTiltIsReportedAndTiltCanBeTriedAgain()
        {
            // The reported position is built from X and Y only.
            sem.SetupGet(s => s.Stage.CurrentMechanicalPosition).Returns(new Position(Length.FromMillimeters(1), Length.FromMillimeters(2)));
            var view = new FindEucentricPosViewModel(false, sem.Object, host.Of<IDialogService>().Object, host.Of<ISystemLockService>().Object);

            view.TiltCommand.Execute("1");

            Assert.True(reported.Wait(5000));
            // SpinUntil polls TiltEnabled for up to five seconds. The test needs tilting to be
            // possible again after the failure.
            Assert.True(SpinWait.SpinUntil(() => view.TiltEnabled, 5000));
        }
    }
}
