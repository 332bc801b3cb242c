using System;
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
                Assert.Equal(new Version(6, 8, 1), world.Microscope.MicroscopeVersion);
            }
        }

        [Fact]
        public void WithNoMicroscopeAnsweringNoConnectionIsMade()
        {
            var world = new TestWorld();
            world.Instruments.ConnectToConfiguredPhenom();
            world.Microscope.SetPhenom(world.Instruments.ConnectedPhenom);

            Assert.Null(world.Instruments.ConnectedPhenom);
            Assert.Equal(MicroscopeConnectionState.Disconnected, world.Microscope.ConnectionState);
            Assert.False(world.Microscope.IsConnected);
        }
    }
}
