// Stand-in for the TEM instrument server (the IOM4 COM server the TEM layer connects to):
// managed objects implementing the interop interfaces 013 calls, handed to 013 through
// TemApp.OneOmp.IOM4.Instrument.ConnectionFactory in place of Instrument4ConnectionClass.
// Parts of the instrument it does not stand in for answer null, which 013 answers with its
// UnAvailable* objects.
using System;
using IomComercialInfoRCW;
using IomCoreRCW;

namespace TemServer
{
    /// <summary>
    /// The server's state: its version and what is installed.
    /// </summary>
    public class TemServerState
    {
        public string ServerVersion { get; set; } = "7.17";

        public enProductFamily ProductFamily { get; set; } = enProductFamily.enPFGlacios;

        public string InstrumentSerial { get; set; } = "9950001";

        public bool AutoloaderAvailable { get; set; }

        public bool StemAvailable { get; set; } = true;

        public RenleFen.enVacuumState VacuumState { get; set; } = RenleFen.enVacuumState.vacuumStateReady;

        public RenleFen.enColumnValvesState ColumnValvesState { get; set; } = RenleFen.enColumnValvesState.eAllClosed;

        public IomStageRCW.StagePosition StagePosition { get; set; } = new IomStageRCW.StagePositionClass();

        /// <summary>Limits of X, Y, Z (metres, 1 mm) and of the A and B tilts (radians, 70 degrees).</summary>
        public System.Collections.Generic.KeyValuePair<double, double> AxisLimits(IomStageRCW.enStageAxis axis) =>
            axis == IomStageRCW.enStageAxis.enStageAxis_a || axis == IomStageRCW.enStageAxis.enStageAxis_b
                ? new System.Collections.Generic.KeyValuePair<double, double>(-1.2217, 1.2217)
                : new System.Collections.Generic.KeyValuePair<double, double>(-1e-3, 1e-3);

        public bool BeamBlanked { get; set; }

        public bool HighVoltageOn { get; set; }

        public double HighVoltage { get; set; } = 200e3;

        /// <summary>The FEG registers by name: the values of each, in the order of the register settings.</summary>
        public System.Collections.Generic.Dictionary<string, object[]> FegRegisters { get; } = new System.Collections.Generic.Dictionary<string, object[]>();

        public object FegRegisterOptions { get; set; }

        public double ScanRotation { get; set; }

        /// <summary>The cameras installed (server camera objects).</summary>
        public System.Collections.Generic.List<object> Cameras { get; } = new System.Collections.Generic.List<object>();

        /// <summary>The STEM detectors installed (server STEM detector objects).</summary>
        public System.Collections.Generic.List<object> StemDetectors { get; } = new System.Collections.Generic.List<object>();

        public TemServerColumnMode ColumnMode { get; set; } = new TemServerColumnMode();

        /// <summary>The imaging magnifications (nominal) of each objective lens mode, ascending.</summary>
        public System.Collections.Generic.Dictionary<IomOpticsRCW.enObjectiveMode, double[]> Magnifications { get; } = new System.Collections.Generic.Dictionary<IomOpticsRCW.enObjectiveMode, double[]>
        {
            [IomOpticsRCW.enObjectiveMode.eObjModeLowMag] = new double[] { 50, 100, 200, 500, 1000, 2000 },
            [IomOpticsRCW.enObjectiveMode.eObjModeMax] = new double[] { 5000, 10000, 20000, 50000, 100000, 200000 },
        };

        /// <summary>The diffraction camera lengths (nominal, metres) of each objective lens mode, ascending.</summary>
        public System.Collections.Generic.Dictionary<IomOpticsRCW.enObjectiveMode, double[]> CameraLengths { get; } = new System.Collections.Generic.Dictionary<IomOpticsRCW.enObjectiveMode, double[]>
        {
            [IomOpticsRCW.enObjectiveMode.eObjModeLowMag] = new double[] { 5, 10, 20 },
            [IomOpticsRCW.enObjectiveMode.eObjModeMax] = new double[] { 0.1, 0.2, 0.5, 1 },
        };

        /// <summary>The place in its table of the magnification selected in each objective lens mode.</summary>
        public System.Collections.Generic.Dictionary<IomOpticsRCW.enObjectiveMode, int> SelectedMagnification { get; } = new System.Collections.Generic.Dictionary<IomOpticsRCW.enObjectiveMode, int>
        {
            [IomOpticsRCW.enObjectiveMode.eObjModeLowMag] = 0,
            [IomOpticsRCW.enObjectiveMode.eObjModeMax] = 0,
        };

        /// <summary>The place in its table of the camera length selected in each objective lens mode.</summary>
        public System.Collections.Generic.Dictionary<IomOpticsRCW.enObjectiveMode, int> SelectedCameraLength { get; } = new System.Collections.Generic.Dictionary<IomOpticsRCW.enObjectiveMode, int>
        {
            [IomOpticsRCW.enObjectiveMode.eObjModeLowMag] = 0,
            [IomOpticsRCW.enObjectiveMode.eObjModeMax] = 0,
        };

        /// <summary>The lenses normalised, in the order asked for.</summary>
        public System.Collections.Generic.List<IomOpticsRCW.enNormalization> NormalizedLenses { get; } = new System.Collections.Generic.List<IomOpticsRCW.enNormalization>();

        public bool AutoNormalizeEnabled { get; set; }

        /// <summary>TEM defocus (metres) set through the objective lens focus.</summary>
        public double Defocus { get; set; }

        /// <summary>Number of connections the server has accepted.</summary>
        public int Connections { get; internal set; }
    }

    /// <summary>
    /// The connection a client opens to the server; the instrument is there once connected.
    /// </summary>
    public class TemServerConnection : IInstrument4Connection
    {
        private readonly TemServerState state;
        private TemServerInstrument instrument;

        public TemServerConnection(TemServerState state)
        {
            this.state = state ?? throw new ArgumentNullException(nameof(state));
        }

        public void Connect()
        {
            instrument = new TemServerInstrument(state);
            state.Connections++;
        }

        public IInstrument4 Instrument => instrument ?? throw new InvalidOperationException("Not connected to the TEM server.");
    }

    public class TemServerInstrument : IInstrument4_4
    {
        private readonly TemServerState state;

        public TemServerInstrument(TemServerState state)
        {
            this.state = state;
            CommercialInfo = new TemServerConfiguration(state);
            Vacuum = new TemServerVacuum(state);
            Column = new TemServerColumn(state);
            Detectors = new TemServerDetectors(state);
            Acquisition = new TemServerAcquisition(state);
            Scan = state.StemAvailable ? TemServerScan.Create(state) : null;
        }

        public IColumn3 Column { get; }
        public IDetectors Detectors { get; }
        public IFluScreens FluScreens => null;
        public object EnergyFilter => null;
        public object Acquisition { get; }
        public object AutoLoader => null;
        public object Vacuum { get; }
        public object IntegratedVibrationIsolationSystem => null;
        public object CommercialInfo { get; }
        public object CmosProtector => null;
        public object Scan { get; }
        public object SampleLoader => null;
        public object UserDoorHatch => null;
    }

    /// <summary>
    /// The configuration the server reports: its version and the installed options.
    /// </summary>
    public class TemServerConfiguration : IConfiguration
    {
        private readonly TemServerState state;

        public TemServerConfiguration(TemServerState state)
        {
            this.state = state;
        }

        public string ServerVersion => state.ServerVersion;
        public string BuildVersion => state.ServerVersion + ".0";
        public enProductFamily ProductFamily => state.ProductFamily;
        public string ProductId => state.ProductFamily.ToString();
        public string InstrumentSerial => state.InstrumentSerial;
        public enFieldEmissionSourceType FieldEmissionSourceType => enFieldEmissionSourceType.enFieldEmissionSourceType_X_FEG;
        public enCondenserLensSystem CondenserLensSystem => enCondenserLensSystem.enCondenserLensSystem_Astigmatism_AddOn;
        public enCompuStagePiezoConfiguration CompuStagePiezoConfiguration => enCompuStagePiezoConfiguration.enCompuStagePiezoConfigConventional;
        public bool StemAvailable => state.StemAvailable;
        public bool ProbeCorrectorAvailable => false;
        public bool ImageCorrectorAvailable => false;
        public bool FluCamAvailable => false;
        public bool PhasePlateAvailable => false;
        public bool AutomaticAperturesAvailable => false;
        public bool MonochromatorAvailable => false;
        public bool AutomatedCryoBoxAvailable => false;
        public bool AutoloaderAvailable => state.AutoloaderAvailable;
        public bool LorentzModeAvailable => false;
        public bool EftemAvailable => false;
    }
}
