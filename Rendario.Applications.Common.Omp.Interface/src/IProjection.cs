/*
 * Declares the projection system: magnification and camera length, focus and defocus for TEM, STEM
 * and objective, shifts, stigmators and projection mode. Two events report changes to
 * magnification and to the full scan field of view. Lookup methods list the camera lengths and TEM
 * magnifications for a given probe mode or objective lens mode.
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
    public interface IProjection
    {
        event EventHandler<EventArgs> MagnificationChanged;
        event EventHandler<EventArgs> FullScanFieldOfViewChanged;
        IProjectionAlignments Alignments { get; }
        /// <summary>
        /// Magnification can be set either by index or by value.
        /// </summary>
        uint MagnificationIndex { get; set; }
        double Magnification { get; set; }
        double Focus { get; set; }
        double Defocus { get; set; }
        SizeF ImageBeamShift { get; set; }
        SizeF ImageShift { get; set; }
        SizeF DiffractionShift { get; set; }
        MagnificationSeries MagnificationSeries { get; set; }
        bool XLModeOn { get; set; }
        OpticalMode OpticalMode { get; }
        OpticalSubMode OpticalSubMode { get; }
        double ObjectiveExcitation { get; }
        ProjectionMode Mode { get; set; }
        double CameraLength { get; }
        /// <summary>
        /// CameraLength itself is read-only; changes go through this index.
        /// </summary>
        int CameraLengthIndex { get; set; }
        System.Collections.Generic.IList<double> CameraLengths { get; }
        /// <summary>
        /// The Full variants return ICameraLength or IMagnification objects, where the plain
        /// variants return doubles.
        /// </summary>
        System.Collections.Generic.IList<ICameraLength> CameraLengthsFull { get; }
        double TemFocus { get; set; }
        double TemDefocus { get; set; }
        void ResetTemDefocus();
        double StemFocus { get; set; }
        SizeF DiffractionStigmator { get; set; }
        SizeF ObjectiveStigmator { get; set; }
        SizeF XStigmator { get; set; }
        /// <summary>
        /// Check this flag and IsObjectiveDefocusAvailable before using the objective focus and
        /// defocus members.
        /// </summary>
        bool IsObjectiveFocusAvailable { get; }
        double ObjectiveFocus { get; set; }
        bool IsObjectiveDefocusAvailable { get; }
        double ObjectiveDefocus { get; set; }
        void ResetObjectiveDefocus();
        /// <summary>
        /// Each lookup has one overload that takes a nullable probe mode and one that takes an
        /// objective lens mode.
        /// </summary>
        System.Collections.Generic.IList<double> GetCameraLengths(ProbeMode? probeMode);
        System.Collections.Generic.IList<double> GetCameraLengths(ObjectiveLensMode objectiveLensMode);
        System.Collections.Generic.IList<ICameraLength> GetCameraLengthsFull(ProbeMode? probeMode);
        System.Collections.Generic.IList<ICameraLength> GetCameraLengthsFull(ObjectiveLensMode objectiveLensMode);
        /// <summary>
        /// Magnifications are keyed by an unsigned index, the same type as MagnificationIndex.
        /// </summary>
        System.Collections.Generic.IReadOnlyDictionary<uint, double> GetTemMagnifications(ObjectiveLensMode objectiveLensMode);
        System.Collections.Generic.IReadOnlyDictionary<uint, IMagnification> GetTemMagnificationsFull(ObjectiveLensMode objectiveLensMode);
        /// <summary>
        /// Takes a change in STEM focus rather than an absolute value, unlike the StemFocus setter.
        /// </summary>
        void ChangeStemFocus(double deFocusChange);
    }
}
