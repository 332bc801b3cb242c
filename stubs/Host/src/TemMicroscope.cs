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
    public class TemMicroscope : MicroscopeManagerStandIn, ITemMicroscopeManager, IMicroscope, IMicroscopeAcquisition
    {
        public const string CameraName = "Camera";

        /// <summary>
        /// The camera's magnifications by index, with the field of view a 4k camera of 14 um
        /// pixels gives at each.
        /// </summary>
        private static readonly double[] Magnifications = { 135, 450, 1250, 2250, 8700, 28000, 64000 };

        public override string MicroscopeModel { get; } = "TEM";

        private Position currentStagePosition = new Position(0, 0, 0, 0, 0, 0);

        public override Position CurrentStagePosition => currentStagePosition;

        public override Guid PluginGuid { get; } = new Guid("{9228DB87-59FE-48DB-819E-AF92F59751F5}");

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

        public override void MoveTo(object key, Position position)
        {
            var current = CurrentStagePosition;
            currentStagePosition = new Position(position.X ?? current.X, position.Y ?? current.Y, position.Z ?? current.Z, position.R ?? current.R, position.AT ?? current.AT, position.BT ?? current.BT);
            OnCurrentStagePositionChanged();
        }

        public override bool IsStageRotationSupported => false;
    }
}
