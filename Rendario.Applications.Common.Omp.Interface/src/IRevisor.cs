/*
 * Declares a revisor that sets and revises camera acquisition parameters and a camera context for
 * single or continuous acquisition. It also checks a fractionation type for a camera.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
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
    /// <summary>
    /// Both type parameters are contravariant (in), so a revisor for a base parameter type can
    /// stand in for one of a derived type.
    /// </summary>
    public interface IRevisor<in TCameraAcqParams, in TCameraContext>
    {
        void SetParametersAndReviseContextForSingleAcquisition( TCameraAcqParams acqParameters, TCameraContext context );
        void SetParametersAndReviseContextForContinuousAcquisition( TCameraAcqParams acqParameters, TCameraContext context );
        /// <summary>
        /// isContinuousAcquisition is false when omitted.
        /// </summary>
        void ReviseParameters( TCameraAcqParams acqParameters, TCameraContext context, bool isContinuousAcquisition = false );
        void VerifyFractionationType( ICameraDetector cameraDetector, IFractionationType fractionationType, string additionalCameraDescription );
    }
}
