/*
 * Declares the microscope's optics. It exposes the projection, illumination, energy filter, probe
 * corrector and biprism sub-systems, and adds beam blanking, lens normalization, spherical
 * aberration data and the matrix that converts image shift to beam shift.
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
    public interface IOptics
    {
        IProjection Projection { get; }
        IIllumination Illumination { get; }
        IAberrationFreeImageBeamShift AberrationFreeImageBeamShift { get; }
        bool AutoNormalizeEnabled { get; set; }
        IEnergyFilter Energyfilter { get; }
        IProbeCorrector ProbeCorrector { get; }
        double C3ImageDistanceParallelOffset { get; set; }
        double SphericalAberrationCoefficient { get; }
        ObjectiveLensType ObjectiveLensType { get; }
        IBiprisms Biprisms { get; }
        ForcedBlankState ForcedBlankState { get; }
        void BlankBeam();
        void UnblankBeam();
        void NormalizeLenses(Lenses lenses);
        /// <summary>
        /// A query for the state set by BlankBeam and UnblankBeam; ForcedBlankState is exposed
        /// separately.
        /// </summary>
        bool IsBeamBlanked();
        /// <summary>
        /// Returns the four entries of a 2x2 matrix through out parameters instead of as a matrix
        /// object.
        /// </summary>
        void GetImageShiftToBeamShiftConversionMatrix(out double xx, out double xy, out double yx, out double yy);
        bool DeactivateDoseProtector(ICameraDetector doseSensitiveCamera);
    }
}
