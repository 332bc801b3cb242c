/*
 * Adapts a wrapped fractionation object of type TIOMIFractionationType to
 * ICapFractionationSettings. Each interface member is implemented explicitly and forwards to a
 * protected abstract counterpart that a derived class supplies. Most forwarders, getters and
 * setters alike, go through COMUtils.Try with CameraDetectorException. Type,
 * SupportsDoseFractionTypeLimits, SupportsRecordingDataCorrection, SupportsRecordingFile and
 * RelativeFileName are returned directly. RelativeFileName is the only value this class computes
 * itself. The wrapped object is set in the constructor and cannot be reassigned afterwards.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Implementation for <see cref="ICapFractionationSettings"/>.
    /// This class adds common behaviors for all <see cref="TIOMIFractionationType"/> enabled.
    /// </summary>
    public abstract class CapFractionationSettingsBase<TIOMIFractionationType> : CacheableModel, ICapFractionationSettings
    where TIOMIFractionationType : class
    {
        protected CapFractionationSettingsBase(TIOMIFractionationType iomFractionationType)
        {
            // The argument is passed through ThrowWhenNull before it is stored, and this base uses
            // the parameterless CacheableModel constructor, so it takes no dispose stack.
            IOMFractionationType = iomFractionationType.ThrowWhenNull(nameof(iomFractionationType));
        }

        #region ICapFractionationSettings members

        /// <summary>
        /// Because this is a direct forward, an exception from the derived getter reaches the
        /// caller as thrown, unlike the wrapped members further down.
        /// </summary>
        FractionationType ICapFractionationSettings.Type => Type;

        protected abstract FractionationType Type { get;      }

        bool ICapFractionationSettings.SupportsDoseFractionTypeLimits => SupportsDoseFractionTypeLimits;

        protected abstract bool SupportsDoseFractionTypeLimits { get; }

        bool ICapFractionationSettings.SupportsRecordingDataCorrection => SupportsRecordingDataCorrection;

        protected abstract bool SupportsRecordingDataCorrection { get; }

        bool ICapFractionationSettings.SupportsRecordingFile => SupportsRecordingFile;

        protected abstract bool SupportsRecordingFile { get; }

        /// <summary>
        /// The derived member runs inside COMUtils.Try with CameraDetectorException as the
        /// exception type, the same pattern used by every wrapped forwarder below.
        /// </summary>
        int ICapFractionationSettings.MaxNumberOfFractions => COMUtils.Try(() => MaxNumberOfFractions, typeof(CameraDetectorException));

        protected abstract int MaxNumberOfFractions { get; }

        int ICapFractionationSettings.FractionIncrementSize => COMUtils.Try(() => FractionIncrementSize, typeof(CameraDetectorException));

        protected abstract int FractionIncrementSize { get; }

        int ICapFractionationSettings.NumberOfFrames => COMUtils.Try(() => NumberOfFrames, typeof(CameraDetectorException));

        protected abstract int NumberOfFrames { get; }

        string ICapFractionationSettings.RelativePath
        {
            get => COMUtils.Try(() => RelativePath, typeof(CameraDetectorException));
            // Setters are wrapped the same way as getters, and the lambda assigns the protected
            // property, so the derived setter alone decides how the value is applied.
            set => COMUtils.Try(() => RelativePath = value, typeof(CameraDetectorException));
        }

        protected abstract string RelativePath { get; set; }

        string ICapFractionationSettings.FileNamePrefix
        {
            get => COMUtils.Try(() => FileNamePrefix, typeof(CameraDetectorException));
            set => COMUtils.Try(() => FileNamePrefix = value, typeof(CameraDetectorException));
        }

        protected abstract string FileNamePrefix { get; set; }

        /// <summary>
        /// Reads the protected RelativePath and FileNamePrefix directly, bypassing COMUtils.Try,
        /// and joins them with Path.Combine. For example "session1" and "frac" give "session1\frac"
        /// on Windows, a rooted prefix replaces the path entirely, and a null part makes
        /// Path.Combine throw.
        /// </summary>
        string ICapFractionationSettings.RelativeFileName => System.IO.Path.Combine(RelativePath, FileNamePrefix);

        OutputFileFormat[] ICapFractionationSettings.SupportedFileFormats => COMUtils.Try(() => SupportedFileFormats, typeof(CameraDetectorException));

        protected abstract OutputFileFormat[] SupportedFileFormats { get; }

        OutputFileFormat ICapFractionationSettings.FileFormat
        {
            get => COMUtils.Try(() => FileFormat, typeof(CameraDetectorException));
            set => COMUtils.Try(() => FileFormat = value, typeof(CameraDetectorException));
        }

        protected abstract OutputFileFormat FileFormat { get; set; }

        bool ICapFractionationSettings.SupportsSaveCorrectedDataChoice => COMUtils.Try(() => SupportsSaveCorrectedDataChoice, typeof(CameraDetectorException));

        protected abstract bool SupportsSaveCorrectedDataChoice { get; }

        bool ICapFractionationSettings.SaveCorrectedData
        {
            get => COMUtils.Try(() => SaveCorrectedData, typeof(CameraDetectorException));
            set => COMUtils.Try(() => SaveCorrectedData = value, typeof(CameraDetectorException));
        }

        protected abstract bool SaveCorrectedData { get; set; }

        /// <summary>
        /// The interface name SupportsSavingReferenceImages maps to the protected
        /// SupportsSavingReferenceData, so a derived class implements the latter name.
        /// </summary>
        bool ICapFractionationSettings.SupportsSavingReferenceImages => COMUtils.Try(() => SupportsSavingReferenceData, typeof(CameraDetectorException));

        protected abstract bool SupportsSavingReferenceData { get; }

        bool ICapFractionationSettings.SaveReferenceData
        {
            get => COMUtils.Try(() => SaveReferenceData, typeof(CameraDetectorException));
            set => COMUtils.Try(() => SaveReferenceData = value, typeof(CameraDetectorException));
        }

        protected abstract bool SaveReferenceData { get; set; }

        #endregion

        /// <summary>
        /// Gets the <see cref="TIOMIFractionationType"/> instance.
        /// </summary>
        protected TIOMIFractionationType IOMFractionationType { get; }
    }
}
