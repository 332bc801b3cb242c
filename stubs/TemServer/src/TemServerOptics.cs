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
        private readonly List<IMagnification> magnifications = new List<IMagnification>();

        public TemServerMagnifications(TemServerState state, IColumnMode2 mode)
        {
            foreach (var value in Table(state).Of(mode))
                magnifications.Add(new TemServerMagnification(mode.ObjectiveMode, value));
        }

        private static TemServerTable Table(TemServerState state) =>
            new TemServerTable("Magnification", enProjectorMode.ProjectorModeImaging, state.Magnifications, state.SelectedMagnification);

        public uint Count => (uint)magnifications.Count;
        public IMagnification this[uint index] => magnifications[(int)index];
        public IEnumerator GetEnumerator() => magnifications.GetEnumerator();

        /// <summary>The magnification selected in the column's present objective lens mode.</summary>
        public static IMagnification Selected(TemServerState state) =>
            new TemServerMagnification(state.ColumnMode.ObjectiveMode, Table(state).Selected(state.ColumnMode));

        /// <summary>Selects a magnification of the column's present mode; one of another mode is refused.</summary>
        public static void Select(TemServerState state, IMagnification magnification) =>
            Table(state).Select(state.ColumnMode, magnification.NominalMagnification);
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
        private readonly List<ICameraLength> cameraLengths = new List<ICameraLength>();

        public TemServerCameraLengths(TemServerState state, IColumnMode2 mode)
        {
            foreach (var value in Table(state).Of(mode))
                cameraLengths.Add(new TemServerCameraLength(value));
        }

        private static TemServerTable Table(TemServerState state) =>
            new TemServerTable("Camera length", enProjectorMode.ProjectorModeDiffraction, state.CameraLengths, state.SelectedCameraLength);

        public uint Count => (uint)cameraLengths.Count;
        public ICameraLength this[uint index] => cameraLengths[(int)index];
        public IEnumerator GetEnumerator() => cameraLengths.GetEnumerator();

        /// <summary>The camera length selected in the column's present objective lens mode.</summary>
        public static ICameraLength Selected(TemServerState state) =>
            new TemServerCameraLength(Table(state).Selected(state.ColumnMode));

        /// <summary>Selects a camera length of the column's present mode; one of another mode is refused.</summary>
        public static void Select(TemServerState state, ICameraLength cameraLength) =>
            Table(state).Select(state.ColumnMode, cameraLength.NominalCameraLength);
    }

    /// <summary>
    /// One of the server's tables of nominal values (magnifications, camera lengths): the values of
    /// each objective lens mode, offered in one projector mode, and the place of the one selected in each.
    /// </summary>
    internal class TemServerTable
    {
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int E_INVALIDARG = unchecked((int)0x80070057);
        private readonly string name;
        private readonly enProjectorMode projectorMode;
        private readonly Dictionary<enObjectiveMode, double[]> values;
        private readonly Dictionary<enObjectiveMode, int> selected;

        public TemServerTable(string name, enProjectorMode projectorMode, Dictionary<enObjectiveMode, double[]> values, Dictionary<enObjectiveMode, int> selected)
        {
            this.name = name;
            this.projectorMode = projectorMode;
            this.values = values;
            this.selected = selected;
        }

        /// <summary>The values offered in a column mode: its objective lens mode's in the table's projector mode, none otherwise.</summary>
        public double[] Of(IColumnMode2 mode) =>
            mode.ProjectorMode == projectorMode && values.TryGetValue(mode.ObjectiveMode, out var table) ? table : new double[0];

        /// <summary>The value selected in the column's present objective lens mode.</summary>
        public double Selected(IColumnMode2 mode)
        {
            if (!values.TryGetValue(mode.ObjectiveMode, out var table))
                throw new COMException($"Objective lens mode {mode.ObjectiveMode} has no {name.ToLowerInvariant()}.", E_FAIL);
            return table[selected[mode.ObjectiveMode]];
        }

        /// <summary>Selects a value offered in the column's present mode; one of another mode is refused.</summary>
        public void Select(IColumnMode2 mode, double value)
        {
            var index = Array.IndexOf(Of(mode), value);
            if (index < 0)
                throw new COMException($"{name} {value} is not one of objective lens mode {mode.ObjectiveMode} in {mode.ProjectorMode}.", E_INVALIDARG);
            selected[mode.ObjectiveMode] = index;
        }
    }
}
