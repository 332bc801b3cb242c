// Stand-in for the TEM instrument server's lens normalisation (IomOpticsRCW INormalization): it
// records the lenses normalised, in the order asked for, and holds whether it normalises on its own.
// Also stands in for the server's imaging magnification table (IomOpticsRCW IMagnification and
// IMagnificationCollection): the magnifications of each objective lens mode, and the one selected;
// and for its diffraction camera length table (ICameraLength, ICameraLengthCollection), and the one selected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IomOpticsRCW;

namespace TemServer
{
    public class TemServerNormalization : INormalization
    {
        private readonly TemServerState state;

        public TemServerNormalization(TemServerState state)
        {
            this.state = state;
        }

        public void Execute(enNormalization[] val) => state.NormalizedLenses.AddRange(val);

        public bool AutoNormalizeEnabled
        {
            get => state.AutoNormalizeEnabled;
            set => state.AutoNormalizeEnabled = value;
        }
    }

    /// <summary>
    /// One magnification of the table, in the objective lens mode it belongs to.
    /// </summary>
    public class TemServerMagnification : IMagnification
    {
        public TemServerMagnification(enObjectiveMode objectiveMode, double nominalMagnification)
        {
            ObjectiveMode = objectiveMode;
            NominalMagnification = nominalMagnification;
            CalibratedMagnification = nominalMagnification;
        }

        public enObjectiveMode ObjectiveMode { get; }
        public double NominalMagnification { get; }
        public double DisplayValue => NominalMagnification;
        public bool IsCalibrated { get; set; }
        public double CalibratedMagnification { get; set; }
        public double ImageRotation { get; set; }

        public enMagnificationSubMode MagnificationSubMode => ObjectiveMode == enObjectiveMode.eObjModeLowMag
            ? enMagnificationSubMode.eMagnificationSubModeLowMag
            : enMagnificationSubMode.eMagnificationSubModeMax;
    }

    /// <summary>
    /// The magnifications the server offers in a column mode: those of its objective lens mode in
    /// imaging, none in diffraction or in a lens mode without a table.
    /// </summary>
    public class TemServerMagnifications : IMagnificationCollection
    {
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int E_INVALIDARG = unchecked((int)0x80070057);
        private readonly List<IMagnification> magnifications = new List<IMagnification>();

        public TemServerMagnifications(TemServerState state, IColumnMode2 mode)
        {
            foreach (var value in TableOf(state.Magnifications, enProjectorMode.ProjectorModeImaging, mode) ?? new double[0])
                magnifications.Add(new TemServerMagnification(mode.ObjectiveMode, value));
        }

        /// <summary>The table of a column mode: its objective lens mode's in the table's projector mode, none otherwise.</summary>
        internal static double[] TableOf(Dictionary<enObjectiveMode, double[]> tables, enProjectorMode projectorMode, IColumnMode2 mode) =>
            mode.ProjectorMode == projectorMode && tables.TryGetValue(mode.ObjectiveMode, out var table) ? table : null;

        public uint Count => (uint)magnifications.Count;
        public IMagnification this[uint index] => magnifications[(int)index];
        public IEnumerator GetEnumerator() => magnifications.GetEnumerator();

        /// <summary>The magnification selected in the column's present objective lens mode.</summary>
        public static IMagnification Selected(TemServerState state)
        {
            var mode = state.ColumnMode.ObjectiveMode;
            if (!state.Magnifications.TryGetValue(mode, out var table))
                throw new COMException($"Objective lens mode {mode} has no magnification.", E_FAIL);
            return new TemServerMagnification(mode, table[state.SelectedMagnification[mode]]);
        }

        /// <summary>Selects a magnification of the column's present mode; one of another mode is refused.</summary>
        public static void Select(TemServerState state, IMagnification magnification)
        {
            var mode = state.ColumnMode;
            var table = TableOf(state.Magnifications, enProjectorMode.ProjectorModeImaging, mode);
            var index = table == null ? -1 : Array.IndexOf(table, magnification.NominalMagnification);
            if (index < 0)
                throw new COMException($"Magnification {magnification.NominalMagnification} is not one of objective lens mode {mode.ObjectiveMode} in {mode.ProjectorMode}.", E_INVALIDARG);
            state.SelectedMagnification[mode.ObjectiveMode] = index;
        }
    }

    /// <summary>
    /// One camera length of the table.
    /// </summary>
    public class TemServerCameraLength : ICameraLength
    {
        public TemServerCameraLength(double nominalCameraLength)
        {
            NominalCameraLength = nominalCameraLength;
            CalibratedCameraLength = nominalCameraLength;
        }

        public double NominalCameraLength { get; }
        public double DisplayValue => NominalCameraLength;
        public bool IsCalibrated { get; set; }
        public double CalibratedCameraLength { get; set; }
        public double DiffractionPatternRotation => 0;
    }

    /// <summary>
    /// The camera lengths the server offers in a column mode: those of its objective lens mode in
    /// diffraction, none in imaging or in a lens mode without a table.
    /// </summary>
    public class TemServerCameraLengths : ICameraLengthCollection
    {
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int E_INVALIDARG = unchecked((int)0x80070057);
        private readonly List<ICameraLength> cameraLengths = new List<ICameraLength>();

        public TemServerCameraLengths(TemServerState state, IColumnMode2 mode)
        {
            foreach (var value in TemServerMagnifications.TableOf(state.CameraLengths, enProjectorMode.ProjectorModeDiffraction, mode) ?? new double[0])
                cameraLengths.Add(new TemServerCameraLength(value));
        }

        public uint Count => (uint)cameraLengths.Count;
        public ICameraLength this[uint index] => cameraLengths[(int)index];
        public IEnumerator GetEnumerator() => cameraLengths.GetEnumerator();

        /// <summary>The camera length selected in the column's present objective lens mode.</summary>
        public static ICameraLength Selected(TemServerState state)
        {
            var mode = state.ColumnMode.ObjectiveMode;
            if (!state.CameraLengths.TryGetValue(mode, out var table))
                throw new COMException($"Objective lens mode {mode} has no camera length.", E_FAIL);
            return new TemServerCameraLength(table[state.SelectedCameraLength[mode]]);
        }

        /// <summary>Selects a camera length of the column's present mode; one of another mode is refused.</summary>
        public static void Select(TemServerState state, ICameraLength cameraLength)
        {
            var mode = state.ColumnMode;
            var table = TemServerMagnifications.TableOf(state.CameraLengths, enProjectorMode.ProjectorModeDiffraction, mode);
            var index = table == null ? -1 : Array.IndexOf(table, cameraLength.NominalCameraLength);
            if (index < 0)
                throw new COMException($"Camera length {cameraLength.NominalCameraLength} is not one of objective lens mode {mode.ObjectiveMode} in {mode.ProjectorMode}.", E_INVALIDARG);
            state.SelectedCameraLength[mode.ObjectiveMode] = index;
        }
    }
}
