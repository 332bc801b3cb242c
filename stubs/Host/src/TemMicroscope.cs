// Stand-in for the TEM microscope manager that the Maps host's TEM plug-in provides (not in this
// tree): a connected TEM in TEM mode on one camera, whose stage keeps the position it is moved to
// (axes given as null keep their value), with no beam shift and no stored alignment corrections.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Position = Rendario.Applications.Perseus.Base.Types.Position;

namespace Maps.Host
{
    public class TemMicroscope : ITemMicroscopeManager, IMicroscope, IMicroscopeAcquisition
    {
        public const string CameraName = "Camera";

        /// <summary>
        /// The camera's magnifications by index, with the field of view a 4k camera of 14 um
        /// pixels gives at each.
        /// </summary>
        private static readonly double[] Magnifications = { 135, 450, 1250, 2250, 8700, 28000, 64000 };

        public string MicroscopeModel { get; } = "TEM";

        public Version MicroscopeVersion { get; } = new Version(1, 0);

        public bool IsConnected => true;

        public MicroscopeConnectionState ConnectionState => MicroscopeConnectionState.Connected;

        public Position CurrentStagePosition { get; private set; } = new Position(0, 0, 0, 0, 0, 0);

        public Guid PluginGuid { get; } = new Guid("{9228DB87-59FE-48DB-819E-AF92F59751F5}");

        public FovContext GetCurrentFovContext() => new FovContextTemEftem(InstrumentMode.TEM, CameraName, MagnificationRange.SA, Magnifications[3]);

        public System.Windows.Point GetBeamShift(FovContext fovContext) => new System.Windows.Point(0, 0);

        public AlignmentCorrection GetAlignmentCorrection(FovContext fovContext) => AlignmentCorrection.Empty;

        public IMicroscope GetInnerMicroscopeImplementation() => this;

        public List<InstrumentMode> GetSupportedModes() => new List<InstrumentMode> { InstrumentMode.TEM, InstrumentMode.EFTEM, InstrumentMode.STEM };

        public IMicroscopeAcquisition GetAcquisitionForMode(InstrumentMode instrumentMode) => this;

        public IEnumerable<CameraMagnification> GetMagnificationsForCamera(string cameraName) =>
            cameraName == CameraName
                ? Magnifications.Select((m, i) => new CameraMagnification(i + 1, m, 4096 * 14e-6 / m))
                : Enumerable.Empty<CameraMagnification>();

        public void MoveTo(object key, Position position)
        {
            var current = CurrentStagePosition;
            CurrentStagePosition = new Position(position.X ?? current.X, position.Y ?? current.Y, position.Z ?? current.Z, position.R ?? current.R, position.AT ?? current.AT, position.BT ?? current.BT);
            CurrentStagePositionChanged?.Invoke(this, new StagePositionChangedEventArgs(CurrentStagePosition));
        }

        public void MoveToAsync(object key, Position position) => MoveTo(key, position);

        public Length Hfw => Length.Empty;

        public IFovRectangle CurrentFov => null;

        public ObservableCollection<MicroscopeMessage> StatusList { get; } = new ObservableCollection<MicroscopeMessage>();

        public string GrabImage(object key, IAcquisitionParameters acquisitionParameters) => throw new NotSupportedException("The stand-in microscope takes no images.");

        public string GrabImage(object key, Position position, IAcquisitionParameters acquisitionParameters) => throw new NotSupportedException("The stand-in microscope takes no images.");

        public string GrabSnapshot() => throw new NotSupportedException("The stand-in microscope takes no images.");

        public bool SubTileSupported => false;

        public bool SparseTileSetsSupported => false;

        public bool CanApplyTileSetDefinition(ITileLayer tileLayer) => false;

        public void ApplyTileSetDefinition(object key, ITileLayer tileLayer)
        {
        }

        public void ApplyAcquisitionParameters(object key, IAcquisitionParameters acquisitionParameters)
        {
        }

        public void ApplyMicroscopeSettings(ITileLayer tileLayer)
        {
        }

        public bool IsStageRotationSupported => false;

        public bool CanRotateStage => false;

        public bool IsStageMoving => false;

        public IList<string> GetAvailableModes() => new List<string> { "Online" };

        public IList<string> GetAllModes() => new List<string> { "Online", "Offline" };

        public string CurrentMode => "Online";

        public event EventHandler<StagePositionChangedEventArgs> CurrentStagePositionChanged;

        public event EventHandler IsConnectedChanged { add { } remove { } }

        public event EventHandler ConnectionStateChanged { add { } remove { } }

        public event EventHandler<HfwChangedEventArgs> HfwChanged { add { } remove { } }

        public event EventHandler SparseTileSetsSupportChanged { add { } remove { } }

        public event EventHandler<EventArgs<bool>> CanRotateStageChanged { add { } remove { } }

        public event EventHandler IsStageMovingChanged { add { } remove { } }

        public event EventHandler CurrentModeChanged { add { } remove { } }
    }
}
