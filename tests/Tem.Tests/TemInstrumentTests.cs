using System;
using System.IO;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp;
using TemServer;
using Xunit;

namespace Tem.Tests
{
    /// <summary>
    /// The TEM layer (013) on the TEM server stand-in, joined through OneOmpFactory as the
    /// application joins it.
    /// </summary>
    [Collection("TEM server")]
    public class TemInstrumentTests : IDisposable
    {
        private readonly TemServerState server = new TemServerState();

        public TemInstrumentTests()
        {
            TemApp.OneOmp.IOM4.Instrument.ConnectionFactory = () => new TemServerConnection(server);
        }

        public void Dispose() => OneOmpFactory.DestroyOneOMP();

        private static IOmpConfiguration Configuration() =>
            new OmpConfigurationBase(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"));

        [Fact]
        public void Without_an_autoloader_the_instrument_answers_unavailable_and_refuses_a_cartridge()
        {
            var instrument = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false);

            Assert.Equal(new Version(7, 17), instrument.Configuration.TemServerVersion);
            Assert.False(instrument.Autoloader.IsAvailable);
            Assert.Throws<NotSupportedException>(() => instrument.Autoloader.LoadCartridge(0));
        }

        [Fact]
        public void The_column_valves_open()
        {
            var instrument = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false);

            instrument.Vacuum.OpenColumnValves();

            Assert.Equal(ValveState.AllOpen, instrument.Vacuum.ColumnValvesState);
        }

        [Fact]
        public void The_column_valves_stay_closed_while_the_vacuum_is_not_ready()
        {
            server.VacuumState = RenleFen.enVacuumState.vacuumStateRough;
            var instrument = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false);

            Assert.Throws<VacuumException>(() => instrument.Vacuum.OpenColumnValves());
            Assert.Equal(ValveState.AllClosed, instrument.Vacuum.ColumnValvesState);
        }

        [Fact]
        public void A_server_older_than_7_17_is_refused()
        {
            server.ServerVersion = "7.16";

            var exception = Assert.Throws<NotSupportedException>(() => OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false));

            Assert.Contains("7.16", exception.Message);
        }
    }
}
