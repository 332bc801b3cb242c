/*
 * Connects the instruments manager and the microscope manager to an instrument started on this
 * machine: the instruments manager connects first, then SetPhenom hands the connection to the
 * microscope manager. The cases are a microscope at the configured address, one found only by
 * search and picked in the connect dialog, a field-width round trip in two SEM modes, and no
 * microscope at all.
 */
using System;
using System.Linq;
using Maps.Licensing.Interfaces;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Moq;
using PhenomWorld.Net;
using Xunit;

namespace Phenom.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void ConnectToConfiguredPhenomJoinsTheManagerToTheInstrument()
        {
            using (var instrument = PhenomStandInInstrument.Start("127.0.0.1"))
            {
                var world = new TestWorld();
                // As PhenomPlugin.ConnectToPhenom: the configured address first, then the manager gets the connection.
                world.Instruments.ConnectToConfiguredPhenom();
                world.Microscope.SetPhenom(world.Instruments.ConnectedPhenom);

                Assert.True(PhenomMicroscopeManager.Online);
                Assert.NotNull(world.Instruments.ConnectedPhenom);
                Assert.Equal(MicroscopeConnectionState.Connected, world.Microscope.ConnectionState);
                Assert.Equal(instrument.InstrumentID, world.Microscope.Phenom.InstrumentID);
                // The version is read from the connected instrument.
                Assert.Equal(new Version(6, 8, 1), world.Microscope.MicroscopeVersion);
            }
        }

        [Fact]
        public void WithNoMicroscopeAtTheConfiguredAddressTheUserPicksAFoundOneAndItIsRemembered()
        {
            using (var instrument = PhenomStandInInstrument.Start("127.0.0.2"))
            {
                var world = new TestWorld();
                world.Instruments.ConnectToConfiguredPhenom();
                world.Instruments.ConnectToDefaultPhenom();
                Assert.Null(world.Instruments.ConnectedPhenom);

                // As PhenomPlugin.ConnectToPhenom: the instruments on the network are looked up and the connect dialog shown.
                world.Instruments.FindPhenomInstruments().Wait();
                // The search has been waited on, so the dialog's Instruments list already holds
                // the found instrument when the dialog is built here.
                var dialog = new Maps.Plugin.Phenom.ViewModels.PhenomConnectViewModel(world.Instruments, world.Settings);
                dialog.SelectedInstrument = dialog.Instruments.Single(i => i.IP == "127.0.0.2");
                // With RememberConnection set, connecting stores the instrument in world.Settings
                // as LastPhenomInstrument, which is what the assertions below read.
                dialog.RememberConnection = true;
                dialog.ConnectCommand.Execute(null);
                world.Microscope.SetPhenom(world.Instruments.ConnectedPhenom);

                Assert.True(world.Microscope.IsConnected);
                Assert.Equal(instrument.InstrumentID, world.Settings.LastPhenomInstrument.InstrumentID);
                Assert.True(dialog.IsKnownInstrument(dialog.SelectedInstrument));
            }
        }

        [Theory]
        [InlineData(SemMode.Live)]
        [InlineData(SemMode.Idle)]
        public void MicroscopeWithItsSemDeviceLiveOrIdleReadsAndSetsTheFieldWidth(SemMode semMode)
        {
            var world = new TestWorld();
            using (var instrument = world.ConnectToRunningSem(semMode))
            {
                // Written through the manager, then checked both on the instrument and by reading
                // back through the manager, to 12 decimal places.
                world.Microscope.SetHfw(200e-6);

                Assert.Equal(200e-6, instrument.Hfw, 12);
                Assert.Equal(200e-6, world.Microscope.GetHfw().Value, 12);
            }
        }

        [Fact]
        public void WithNoMicroscopeAnsweringNoConnectionIsMade()
        {
            // No instrument is started here, and the assembly runs its tests one at a time, so no
            // other test's instrument is listening either.
            var world = new TestWorld();
            world.Instruments.ConnectToConfiguredPhenom();
            world.Microscope.SetPhenom(world.Instruments.ConnectedPhenom);

            Assert.Null(world.Instruments.ConnectedPhenom);
            Assert.Equal(MicroscopeConnectionState.Disconnected, world.Microscope.ConnectionState);
            Assert.False(world.Microscope.IsConnected);
        }
    }
}
