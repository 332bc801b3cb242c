/*
 * Gives access to the parts of a microscope column (beam stopper, source, optics, stage and
 * aperture mechanisms). It also exposes column-wide settings such as mode, scan rotation, shutter
 * override and the full scan field of view. Changes of column mode are announced through
 * ColumnModeChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.SharedObjects;
using Rendario.Common.gen;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Types;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Tasks;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IColumn
    {
        event EventHandler<Rendario.EventArgs<IColumnMode>> ColumnModeChanged;
        IBeamStopper BeamStopper { get; }
        ISource Source { get; }
        IOptics Optics { get; }
        IStage Stage { get; }
        IList<IApertureMechanism> ApertureMechanisms { get; }
        /// <summary>
        /// The full scan field of view is settable in two forms, a Vector and a SizeF. The contract
        /// does not say whether the two stay in step.
        /// </summary>
        Vector FullScanFieldOfViewAsVector { get; set; }
        SizeF FullScanFieldOfView { get; set; }
        ColumnMode Mode { get; set; }
        double ScanRotation { get; set; }
        bool ShutterOverrideOn { get; set; }
        bool IsMicroProbeAvailable { get; }
        bool IsFringeFreeIlluminationModeAvailable { get; }
        bool IsXLModeAvailable { get; }
        /// <summary>
        /// The range can be asked for the current mode or for a given Optics settings object.
        /// SetMode takes the same kind of object.
        /// </summary>
        FieldOfViewRange GetFullScanFieldOfViewRangeForCurrentMode();
        FieldOfViewRange GetFullScanFieldOfViewRange(Optics opticsSettings);
        void SetMode(Optics optics);
    }
}
