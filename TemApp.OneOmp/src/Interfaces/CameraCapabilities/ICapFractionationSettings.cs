/*
 * Settings of one dose-fractionation run. Read-only limits and support flags describe what the
 * camera can do, while settable path, prefix, file format and save choices say how the fractions
 * are written. Several settable options come with a matching Supports flag or list that should be
 * checked before setting them.
 */
using System;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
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
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Interfaces.CameraCapabilities
{
    public interface ICapFractionationSettings
    {
        FractionationType Type { get; }
        bool SupportsDoseFractionTypeLimits { get; }
        bool SupportsRecordingDataCorrection { get; }
        bool SupportsRecordingFile { get; }
        int MaxNumberOfFractions { get; }
        int FractionIncrementSize { get; }
        int NumberOfFrames { get; }
        string RelativePath { get; set; }
        string FileNamePrefix { get; set; }
        /// <summary>
        /// Get-only, whereas RelativePath and FileNamePrefix are settable, so those two are the
        /// only file-naming inputs this interface offers.
        /// </summary>
        string RelativeFileName { get; }
        OutputFileFormat[] SupportedFileFormats { get; }
        /// <summary>
        /// Choose a value from SupportedFileFormats; the enum also has None as a possible value.
        /// </summary>
        OutputFileFormat FileFormat { get; set; }
        bool SupportsSaveCorrectedDataChoice { get; }
        bool SaveCorrectedData { get; set; }
        bool SupportsSavingReferenceImages { get; }
        bool SaveReferenceData { get; set; }
    }
}
