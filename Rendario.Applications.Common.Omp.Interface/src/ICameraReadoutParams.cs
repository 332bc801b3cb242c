/*
 * Holds the readout part of a camera's acquisition settings: the sensor area to read, binning,
 * frame rate and whether intermediate images are on. Most settable values have a bound or list
 * beside them: MaxArea for Area, SupportedBinnings for Binning, and SupportedFrameRates for
 * FrameRate. Area is a System.Drawing.Rectangle in integer pixel coordinates.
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
    public interface ICameraReadoutParams
    {
        Rectangle Area { get; set; }
        CameraReadoutArea FixedReadoutArea { get; set; }
        Rectangle MaxArea { get; }
        IList<IResolution> SupportedBinnings { get; }
        IList<double> SupportedFrameRates { get; }
        double FrameRate { get; set; }
        IList<BinningMode> SupportedBinningModes { get; }
        IResolution Binning { get; set; }
        bool IntermediateImages { get; set; }
    }
}
