/*
 * Tests the OneOmp instrument layer that OneOmpFactory builds against a TemServerState object.
 * That object holds the server-side state shared by the connection and the FEG register objects.
 * The constructor replaces the static connection and FEG register factories, so every instrument a
 * test creates talks to this instance's server. Because these hooks are static, the Collection
 * attribute makes classes in the same collection run one after another. Each test first sets any
 * server state it needs, then creates the instrument, acts through its interfaces and checks both
 * the answers and the server's state. Dispose destroys the factory's OneOmp after each test.
 */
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
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with a fresh server
        /// state.
        /// </summary>
        private readonly TemServerState server = new TemServerState();

        public TemInstrumentTests()
        {
            // These lambdas capture this instance's server and overwrite whatever an earlier test
            // left in the static hooks.
            TemApp.OneOmp.IOM4.Instrument.ConnectionFactory = () => new TemServerConnection(server);
            TemApp.OneOmp.Misc.FegRegister.FegRegFactory = () => new TemServerFegRegisters(server);
        }

        /// <summary>
        /// This runs after every test, so the next test's CreateOneOMP starts with no instrument
        /// left over from this one.
        /// </summary>
        public void Dispose() => OneOmpFactory.DestroyOneOMP();

        /// <summary>
        /// Each call uses a new, unique file name in the temporary folder, so tests never share
        /// configuration.
        /// </summary>
        private static IOmpConfiguration Configuration() =>
            new OmpConfigurationBase(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"));

        [Fact]
        public void Without_an_autoloader_the_instrument_answers_unavailable_and_refuses_a_cartridge()
        {
            var instrument = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false);

            // The server version is read back through the instrument's configuration.
            Assert.Equal(new Version(7, 17), instrument.Configuration.TemServerVersion);
            Assert.False(instrument.Autoloader.IsAvailable);
            // Loading must fail with NotSupportedException instead of being ignored.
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
            // The vacuum state has to be set before the instrument is created.
            server.VacuumState = RenleFen.enVacuumState.vacuumStateRough;
            var instrument = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false);

            // The refused open throws VacuumException and leaves every valve closed.
            Assert.Throws<VacuumException>(() => instrument.Vacuum.OpenColumnValves());
            Assert.Equal(ValveState.AllClosed, instrument.Vacuum.ColumnValvesState);
        }

        [Fact]
        public void The_stage_moves_and_safe_moves_to_the_position()
        {
            var stage = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false).Column.Stage;

            // The first move uses only the X and Y axes, and the second only Z. The final position
            // takes X and Y from the first move and Z from the second. The third argument of
            // Assert.Equal is the number of decimal places compared.
            stage.Move(new Rendario.SharedObjects.StagePosition(1e-4, -2e-4, 0), false, StageAxisMask.XAndYStageAxes);
            stage.SafeMove(new Rendario.SharedObjects.StagePosition(0, 0, 5e-5), true, StageAxisMask.Z);

            Assert.Equal(1e-4, stage.Position.X, 12);
            Assert.Equal(-2e-4, stage.Position.Y, 12);
            Assert.Equal(5e-5, stage.Position.Z, 12);
        }

        [Fact]
        public void A_move_outside_the_stage_limits_is_refused_and_the_stage_stays()
        {
            var stage = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false).Column.Stage;

            // The refused move leaves X at 0, where the stage starts.
            Assert.Throws<StageException>(() => stage.Move(new Rendario.SharedObjects.StagePosition(5e-3, 0, 0), false, StageAxisMask.X));
            Assert.Equal(0, stage.Position.X);
        }

        [Fact]
        public void A_move_at_no_speed_is_refused_before_the_stage_moves()
        {
            var stage = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false).Column.Stage;

            // This overload takes a speed. A speed of 0 is refused with this message before any
            // motion, so X stays at 0.
            var exception = Assert.Throws<StageException>(() => stage.Move(new Rendario.SharedObjects.StagePosition(1e-4, 0, 0), StageAxisMask.X, 0));

            Assert.StartsWith("Move with speed <= 0 not allowed.", exception.Message);
            Assert.Equal(0, stage.Position.X);
        }

        [Fact]
        public void The_magnification_set_in_imaging_and_the_camera_length_set_in_diffraction_are_read_back_by_index_and_value()
        {
            var projection = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false).Column.Optics.Projection;

            // The mode is set before the magnification. A requested 19000 reads back as the table
            // value 20000 at index 9, and setting index 2 reads back as 100.
            projection.Mode = ProjectionMode.Imaging;
            projection.Magnification = 19000;

            Assert.Equal(ProjectionMode.Imaging, projection.Mode);
            Assert.Equal(20000, projection.Magnification);
            Assert.Equal(9u, projection.MagnificationIndex);

            projection.MagnificationIndex = 2;

            Assert.Equal(100, projection.Magnification);

            // The camera length is set only after switching to diffraction mode, and index 2 reads
            // back as 10.
            projection.Mode = ProjectionMode.Diffraction;
            projection.CameraLengthIndex = 2;

            Assert.Equal(2, projection.CameraLengthIndex);
            Assert.Equal(10, projection.CameraLength);
        }

        [Fact]
        public void The_beam_is_blanked_through_the_optics()
        {
            var optics = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false).Column.Optics;

            optics.BlankBeam();

            // The blanking is visible both through the optics and on the server.
            Assert.True(optics.IsBeamBlanked());
            Assert.True(server.BeamBlanked);
        }

        [Fact]
        public void The_lenses_asked_for_are_normalised_through_the_optics()
        {
            var optics = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false).Column.Optics;

            // C3C1 must reach the server as these three normalisations, in this order.
            optics.NormalizeLenses(Lenses.C3C1);

            Assert.Equal(new[] { IomOpticsRCW.enNormalization.NORMALIZATION_DM_FIL, IomOpticsRCW.enNormalization.NORMALIZATION_IS_PRE_FIL, IomOpticsRCW.enNormalization.NORMALIZATION_DF_DM_FIL }, server.NormalizedLenses.ToArray());
        }

        [Fact]
        public void The_gun_high_tension_is_switched_on()
        {
            var source = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false).Column.Source;

            source.HighVoltageOn();

            Assert.Equal(HighVoltageState.On, source.HVState);
            Assert.Equal(200e3, source.MeasureHighVoltage());
        }

        [Fact]
        public void A_FEG_register_saved_to_a_file_is_loaded_again()
        {
            var instrument = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false);
            // The cast to the concrete FegRegister gives access to the add, save, delete and open
            // calls used below.
            var registers = (TemApp.OneOmp.Misc.FegRegister)instrument.FegRegister;
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".reg");

            // The register is saved, deleted from memory and then reopened from the file. So the
            // high tension of 200e3 read afterwards must have come from the file.
            registers.AddRegister("Imaging");
            registers.SaveFile(file);
            registers.DeleteRegister("Imaging");
            registers.OpenFile(file);
            registers.InitializeRegistryValues("Imaging");

            Assert.Equal(200e3, registers.HighTension);
            File.Delete(file);
        }

        [Fact]
        public void A_camera_acquires_an_image_of_its_readout_area()
        {
            // The camera is added to the server before the instrument is created, and the test
            // then finds it as Cameras[0].
            server.Cameras.Add(TemServerCamera.Create(server, "TemCam"));
            var camera = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false).Detectors.Cameras[0];
            var acqParams = camera.GetDefaultAcqParams();
            acqParams.Exposure.ExposureTime = 0.01;

            var image = camera.AcquireImage(acqParams).RawImage;

            // The image must be the full square sensor, 16 bits deep, and not all zero.
            Assert.Equal(new System.Drawing.Size(TemServerCamera.SensorSize, TemServerCamera.SensorSize), image.Descriptor.Size);
            Assert.Equal(16, image.Descriptor.Bits);
            Assert.Contains(image.Data, b => b != 0);
        }

        [Fact]
        public void A_STEM_detector_acquires_an_image_of_the_scan_resolution_over_the_selected_area()
        {
            server.StemDetectors.Add(TemServerScan.CreateDetector(server, "HAADF"));
            var instrument = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false);
            // Half size halves each side of the full raster, and a selected area of half the width
            // halves X again. With a FullRaster of 1024, the image would be 256 by 512.
            var scanParams = new RasterScanParams { DwellTime = 1e-6, Size = RasterScanImageSize.Half, SelectedScanArea = new System.Drawing.RectangleF(0, 0, 0.5f, 1) };

            var image = instrument.Acquisition.AcquireImage(instrument.Detectors.StemDetectors[0], scanParams);

            Assert.Equal(new System.Drawing.Size(TemServerScan.FullRaster / 4, TemServerScan.FullRaster / 2), image.Descriptor.Size);
            Assert.Equal(16, image.Descriptor.Bits);
            Assert.Contains(image.Data, b => b != 0);
        }

        [Fact]
        public void A_camera_task_forwards_the_servers_exposure_finished_while_in_use_and_detaches_on_dispose()
        {
            // The dictionary handles the event's add and remove accessors by keeping the handlers
            // in serverHandlers, so the test can raise the event as the server would. The events
            // interface type is passed as well.
            IomAcquisitionCameraRCW.ICameraTaskEvents3_OnExposureFinishedEventHandler serverHandlers = null;
            var serverTask = PartialStandIn<IomAcquisitionCameraRCW.ICameraTask2>.Create(new System.Collections.Generic.Dictionary<string, Func<object[], object>>
            {
                ["add_OnExposureFinished"] = a => { serverHandlers += (IomAcquisitionCameraRCW.ICameraTaskEvents3_OnExposureFinishedEventHandler)a[0]; return null; },
                ["remove_OnExposureFinished"] = a => { serverHandlers -= (IomAcquisitionCameraRCW.ICameraTaskEvents3_OnExposureFinishedEventHandler)a[0]; return null; },
            }, typeof(IomAcquisitionCameraRCW.ICameraTaskEvents3_Event));
            using (var disposeStack = new TemApp.Core.Utilities.Dispose.DisposeStack())
            using (var finished = new System.Threading.ManualResetEventSlim())
            {
                // The task is built straight on the server task, without the factory.
                var task = new TemApp.OneOmp.IOM4.Camera.CameraTask2(new TemApp.OneOmp.Generic.PlatformAccess(disposeStack), serverTask);
                ((Rendario.Applications.Common.Omp.Interface.Interface.ICameraTask)task).ExposureFinished += finished.Set;

                // If nothing subscribed, the `?.` call does nothing, Wait times out and the test
                // fails.
                serverHandlers?.Invoke();

                // The five-second wait allows for forwarding that does not happen on the calling
                // thread.
                Assert.True(finished.Wait(TimeSpan.FromSeconds(5)));
                task.Dispose();
                // A null serverHandlers after Dispose means that every handler the task added was
                // removed.
                Assert.Null(serverHandlers);
            }
        }

        [Theory]
        [InlineData(IomFluscreenRCW.enFluScreenInsertionState.enFluScreenDown, SmallScreenPosition.Down)]
        [InlineData(IomFluscreenRCW.enFluScreenInsertionState.enFluScreenUp, SmallScreenPosition.Up)]
        public void The_small_screen_reports_the_position_the_server_reports(IomFluscreenRCW.enFluScreenInsertionState serverState, SmallScreenPosition expected)
        {
            var instrument = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false);
            // Only the insertion-state call is handled. Each InlineData pairs a server state with
            // the position the screen must report.
            var serverScreen = PartialStandIn<IomFluscreenRCW.IFluScreen2>.Create(new System.Collections.Generic.Dictionary<string, Func<object[], object>>
            {
                ["GetSmallScreenInsertionState"] = _ => serverState,
            });
            using (var disposeStack = new TemApp.Core.Utilities.Dispose.DisposeStack())
            {
                IScreen screen = new TemApp.OneOmp.IOM4.Screen(disposeStack, new TemApp.OneOmp.Generic.PlatformAccess(disposeStack), instrument, serverScreen);

                Assert.Equal(expected, screen.SmallScreenPosition);
            }
        }

        [Theory]
        [InlineData(IomApertureMechanismRCW.enApertureMechanismState.enApertureMechanismStateUnknown, ApertureMechanismState.Unknown)]
        [InlineData(IomApertureMechanismRCW.enApertureMechanismState.enApertureMechanismStateSetApertureBusy, ApertureMechanismState.Busy)]
        public void An_aperture_mechanism_reports_the_state_the_server_reports(IomApertureMechanismRCW.enApertureMechanismState serverState, ApertureMechanismState expected)
        {
            var instrument = OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false);
            // get_State is the getter of the mechanism's State property.
            var serverMechanism = PartialStandIn<IomApertureMechanismRCW.IApertureMechanism>.Create(new System.Collections.Generic.Dictionary<string, Func<object[], object>>
            {
                ["get_State"] = _ => serverState,
            }, typeof(IomApertureMechanismRCW.IApertureMechanismEvents_Event));
            using (var disposeStack = new TemApp.Core.Utilities.Dispose.DisposeStack())
            {
                IApertureMechanism mechanism = new TemApp.OneOmp.IOM4.Pillar.ApertureMechanism(disposeStack, new TemApp.OneOmp.Generic.PlatformAccess(disposeStack), instrument, serverMechanism);

                Assert.Equal(expected, mechanism.State);
            }
        }

        [Fact]
        public void A_server_older_than_7_17_is_refused()
        {
            // The version is set before the factory runs, and the factory refuses the server with
            // a message naming that version.
            server.ServerVersion = "7.16";

            var exception = Assert.Throws<NotSupportedException>(() => OneOmpFactory.CreateOneOMP(Configuration(), setInstrumentInOmpFactory: false));

            Assert.Contains("7.16", exception.Message);
        }
    }
}
