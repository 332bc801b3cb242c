// Stand-in for the TEM instrument server's column and compustage (IomCoreRCW IColumn3, the
// column object IColumn2_5 with its events, IomStageRCW IStage with its connection point).
// The stage moves at once to targets within its axis limits and refuses targets outside them;
// the column's lens normalisation, magnification and camera length tables are in
// TemServerOptics.cs; members the TEM layer does not call throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using IomCoreRCW;
using IomOpticsRCW;
using IomStageRCW;

namespace TemServer
{
    public class TemServerColumn : IColumn3
    {
        public TemServerColumn(TemServerState state)
        {
            Column = new TemServerColumnControl(state);
            Stage = new TemServerStage(state);
            Source = new TemServerSource(state);
            // The optics are stood in for the parts the TEM layer reads when it starts them; the
            // beam is blanked through the column.
            Optics = PartialStandIn<IOptics3>.Create(new Dictionary<string, Func<object[], object>>
            {
                // Uncalibrated: no astigmatism correction conversion, so the aberration-free image
                // beam shift stays off.
                ["get_Alignments"] = _ => PartialStandIn<IomOpticsAlignmentsRCW.IOpticsAlignments3>.Create(new Dictionary<string, Func<object[], object>>
                {
                    ["get_AstigmatismCorrectionConversionMatrix"] = __ => new Rendario.Common.gen.TransformationMatrix2DClass(),
                }),
                ["get_Deflectors"] = _ => null,
                ["get_Lenses"] = _ => null,
                ["get_Stigmators"] = _ => null,
                ["get_AberrationFreeImageBeamShift"] = _ => null,
                ["get_TemFocus"] = _ => PartialStandIn<ITemFocus3>.Create(new Dictionary<string, Func<object[], object>>
                {
                    ["GetDefocus"] = __ => state.Defocus,
                    ["SetDefocus"] = a => { state.Defocus = (double)a[0]; return null; },
                }),
                ["GetMagnifications"] = a => new TemServerMagnifications(state, (IColumnMode2)a[0]),
                ["GetMagnification"] = _ => TemServerMagnifications.Selected(state),
                ["SetMagnification"] = a => { TemServerMagnifications.Select(state, (IomOpticsRCW.IMagnification)a[0]); return null; },
                ["GetCameraLengths"] = a => new TemServerCameraLengths(state, (IColumnMode2)a[0]),
                ["GetCameraLength"] = _ => TemServerCameraLengths.Selected(state),
                ["SetCameraLength"] = a => { TemServerCameraLengths.Select(state, (IomOpticsRCW.ICameraLength)a[0]); return null; },
            }, typeof(IOptics2Events_Event), typeof(IOptics5));
        }

        public object Column { get; }
        public object Optics { get; }
        public object Source { get; }
        public object Stage { get; }
        public IObjectCollection ApertureMechanisms => null;
    }

    /// <summary>
    /// The column's own controls: beam blanking, scan rotation and lens normalisation.
    /// </summary>
    public class TemServerColumnControl : IColumn2_5, IColumn2_6, IColumn2Events_Event
    {
        private readonly TemServerState state;

        public TemServerColumnControl(TemServerState state)
        {
            this.state = state;
        }

        public event IColumn2Events_ColumnModeChangedEventHandler ColumnModeChanged;
        public event IColumn2Events_ScanRotationChangedEventHandler ScanRotationChanged;
        public event IColumn2Events_ForcedBlankStateChangedEventHandler ForcedBlankStateChanged;
        public event IColumn2Events_GunBlankerBlankingChangedEventHandler GunBlankerBlankingChanged;
        public event IColumn2Events_ObjectiveModeAllowedChangedEventHandler ObjectiveModeAllowedChanged;

        public object GetMode() => TemServerColumnMode.Copy(state.ColumnMode);

        public void SetMode(object pVal)
        {
            state.ColumnMode = TemServerColumnMode.Copy((TemServerColumnMode)pVal);
            ColumnModeChanged?.Invoke(TemServerColumnMode.Copy(state.ColumnMode));
        }
        public double GetScanRotation() => state.ScanRotation;

        public void SetScanRotation(double Angle)
        {
            state.ScanRotation = Angle;
            ScanRotationChanged?.Invoke(Angle);
        }

        public void BlankBeam() => state.BeamBlanked = true;
        public void UnblankBeam() => state.BeamBlanked = false;
        public bool GetBeamBlanked() => state.BeamBlanked;
        public enForcedBlankState GetForcedBlankState() => enForcedBlankState.eForcedBlankOff;
        public object Normalization => new TemServerNormalization(state);
        public object BeamStopper => null;
        public bool ShutterOverrideOn { get; set; }
        public bool ZoomModeAvailable => false;
        public enStemFocusStrategy StemFocusStrategy { get; set; }
    }

    /// <summary>
    /// The column's operating, lens and projector modes, as the server hands them out and takes them back.
    /// </summary>
    public class TemServerColumnMode : IColumnMode2, IColumnMode3
    {
        public enColumnOperatingMode ColumnOperatingMode { get; set; } = enColumnOperatingMode.eColModeImaging;
        public enDarkFieldMode DarkFieldMode { get; set; }
        public enObjectiveMode ObjectiveMode { get; set; }
        public enProjectorMode ProjectorMode { get; set; }
        public enProbeMode ProbeMode { get; set; } = enProbeMode.eProbeModeParallel;
        public enEftemMode EftemMode { get; set; }
        public enIlluminationMode_e IlluminationMode { get; set; } = enIlluminationMode_e.eIlluminationModeMicroProbe;
        public enIlluminationProbeSubMode IlluminationProbeSubMode { get; set; } = enIlluminationProbeSubMode.eIlluminationProbeSubModePreCrossOverIllusion;
        public enMonochromatorMode MonochromatorMode { get; set; }
        public enIlluminationFreeSubMode IlluminationFreeSubMode { get; set; } = enIlluminationFreeSubMode.eIlluminationFreeSubModeUnknown;
        public enZoomMode ZoomMode { get; set; }
        public enHolographyMode HolographyMode { get; set; }
        public enXLMode XLMode { get; set; }
        public enFreeOfeControlMode FreeOfeControlMode { get; set; }

        internal static TemServerColumnMode Copy(TemServerColumnMode m) => (TemServerColumnMode)m.MemberwiseClone();
    }

    public class TemServerStage : IStage, IConnectionPointContainer
    {
        private readonly TemServerState state;
        private readonly StageEventsConnectionPoint events = new StageEventsConnectionPoint();

        public TemServerStage(TemServerState state)
        {
            this.state = state;
        }

        public enStageState State => enStageState.enStageState_Ready;

        public IomStageRCW.StagePosition Position => Copy(state.StagePosition);

        public IomStageRCW.StagePosition MeasurePosition() => Position;

        public void Move(IomStageRCW.StagePosition pPosition, int axisMask) => GoTo(pPosition, axisMask);

        /// <summary>A safe move reaches the same target; the stand-in has no obstacles to go round.</summary>
        public void SafeMove(IomStageRCW.StagePosition pPosition, int axisMask) => GoTo(pPosition, axisMask);

        public void MoveWithSpeed(IomStageRCW.StagePosition pPosition, enStageAxis axis, double speed) => GoTo(pPosition, (int)axis);

        public IStageAxisParams get_AxisParams(enStageAxis axis) => new AxisParams(state.AxisLimits(axis));

        private void GoTo(IomStageRCW.StagePosition target, int axisMask)
        {
            var next = Copy(state.StagePosition);
            foreach (var axis in new[] { enStageAxis.enStageAxis_x, enStageAxis.enStageAxis_y, enStageAxis.enStageAxis_z, enStageAxis.enStageAxis_a, enStageAxis.enStageAxis_b })
            {
                if ((axisMask & (int)axis) == 0) continue;
                var value = Get(target, axis);
                var limits = state.AxisLimits(axis);
                if (value < limits.Key || value > limits.Value)
                    throw new COMException($"Stage axis {axis} target {value} is outside its limits [{limits.Key}, {limits.Value}].", unchecked((int)0x80070057));
                Set(next, axis, value);
            }
            state.StagePosition = next;
            events.Raise(sink => sink.PositionChanged(Copy(next)));
        }

        private static double Get(IomStageRCW.StagePosition p, enStageAxis axis) =>
            axis == enStageAxis.enStageAxis_x ? p.x : axis == enStageAxis.enStageAxis_y ? p.y : axis == enStageAxis.enStageAxis_z ? p.z : axis == enStageAxis.enStageAxis_a ? p.a : p.b;

        private static void Set(IomStageRCW.StagePosition p, enStageAxis axis, double value)
        {
            if (axis == enStageAxis.enStageAxis_x) p.x = value;
            else if (axis == enStageAxis.enStageAxis_y) p.y = value;
            else if (axis == enStageAxis.enStageAxis_z) p.z = value;
            else if (axis == enStageAxis.enStageAxis_a) p.a = value;
            else p.b = value;
        }

        private static IomStageRCW.StagePosition Copy(IomStageRCW.StagePosition p) =>
            new StagePositionClass { x = p.x, y = p.y, z = p.z, a = p.a, b = p.b };

        /// <summary>
        /// An interface other than IStageEvents gets a null connection point and no error in this
        /// stub, whereas a COM container fails the call with CONNECT_E_NOCONNECTION.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) =>
            ppCP = riid == typeof(IStageEvents).GUID ? events : null;

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

        public void StartJoggingAxis(enStageAxis ax, double speed) => throw new NotSupportedException("Jogging is not stood in.");
        public void StopJoggingAxis(enStageAxis ax) => throw new NotSupportedException("Jogging is not stood in.");
        public void StartAlphaWobbler(double amplitude) => throw new NotSupportedException("The alpha wobbler is not stood in.");
        public void StopAlphaWobbler() => throw new NotSupportedException("The alpha wobbler is not stood in.");
        public void SelectHolder(enHolderType HolderType) => throw new NotSupportedException("Holders are not stood in.");
        public void FlipFlop(enFlipFlopState flipFlopState) => throw new NotSupportedException("Flip-flop is not stood in.");
        public void SelectSpecimenHolder(SpecimenHolder pVal) => throw new NotSupportedException("Holders are not stood in.");
        public void Enable() { }
        public void Disable() { }
        public IPiezoStage PiezoStage => null;
        public SpecimenHolder SelectedSpecimenHolder => null;
        public object[] AvailableSpecimenHolders => new object[0];
        public object[] SelectableSpecimenHolders => new object[0];
        public bool IsHolderDetected => true;
        public bool IsCableDetected => false;
        public bool InSelectHolderState => false;
        public bool HolderInserted { get; set; } = true;
        public bool CableConnected { get; set; }

        private sealed class AxisParams : IStageAxisParams
        {
            private readonly KeyValuePair<double, double> limits;

            public AxisParams(KeyValuePair<double, double> limits)
            {
                this.limits = limits;
            }

            public enMeasurementUnitType UnitType => default(enMeasurementUnitType);

            public void GetPositionMinMax(out double pPositionMin, out double pPositionMax)
            {
                pPositionMin = limits.Key;
                pPositionMax = limits.Value;
            }
        }

        /// <summary>
        /// The stage's events: advised sinks are called with every change.
        /// </summary>
        private sealed class StageEventsConnectionPoint : IConnectionPoint
        {
            private readonly Dictionary<int, IStageEvents> sinks = new Dictionary<int, IStageEvents>();
            private int nextCookie = 1;

            public void Raise(Action<IStageEvents> call)
            {
                foreach (var sink in new List<IStageEvents>(sinks.Values)) call(sink);
            }

            /// <summary>
            /// A sink that does not implement IStageEvents fails the cast here with an
            /// InvalidCastException, whereas a COM connection point refuses it with
            /// CONNECT_E_CANNOTCONNECT.
            /// </summary>
            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = nextCookie++;
                sinks[pdwCookie] = (IStageEvents)pUnkSink;
            }

            /// <summary>
            /// An unknown or already removed cookie is ignored here, whereas a COM connection point
            /// reports CONNECT_E_NOCONNECTION for it.
            /// </summary>
            public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);

            public void GetConnectionInterface(out Guid pIID) => pIID = typeof(IStageEvents).GUID;

            /// <summary>
            /// This stub throws, whereas a COM connection point hands back the container it belongs
            /// to.
            /// </summary>
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();

            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
        }
    }
}
