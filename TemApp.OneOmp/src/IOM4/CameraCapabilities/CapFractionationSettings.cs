/*
 * Wraps an acquisition-layer fractionation type object and exposes its settings through the base
 * class's overridable properties. The constructor probes the object once for three optional
 * capabilities: type limits, recording file and recording data correction. It keeps whichever are
 * present, and each Supports property reports whether its capability is present. A property backed
 * by a missing capability throws NotSupportedException with a fixed message, so callers check the
 * matching Supports flag first. On request, the constructor also schedules release of the wrapped
 * object at disposal.
 */
using TemApp.Core.Utilities.Dispose;
using System;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    /// <summary>
    /// Cap Fractionation Settings
    /// </summary>
    /// <typeparam name="TIOMIFractionationType">TIOMIFractionationType</typeparam>
    public abstract class CapFractionationSettings<TIOMIFractionationType> :
        CapFractionationSettingsBase<TIOMIFractionationType> where TIOMIFractionationType : class
    {
        private const string NotSupported = "Not supported for current acquisition mode.";

        private readonly Iom4AcquisitionRCW.IDoseFractionTypeLimits _iomDoseFractionTypeLimits;
        private readonly Iom4AcquisitionRCW.IRecordingFile _iomRecordingFile;
        private readonly Iom4AcquisitionRCW.IRecordingDataCorrection _iomRecordingDataCorrection;

        protected CapFractionationSettings(TIOMIFractionationType iomFractionationType, bool releaseDoseFractionType)
            : base(iomFractionationType)
        {
            // A null result marks the capability as absent; the Supports properties below test
            // exactly that.
            _iomDoseFractionTypeLimits = iomFractionationType.As<Iom4AcquisitionRCW.IDoseFractionTypeLimits>();
            _iomRecordingFile = iomFractionationType.As<Iom4AcquisitionRCW.IRecordingFile>();
            _iomRecordingDataCorrection = iomFractionationType.As<Iom4AcquisitionRCW.IRecordingDataCorrection>();
            // Release is deferred to disposal through the dispose stack; passing false leaves the
            // wrapped object unreleased.
            if (releaseDoseFractionType) DisposeStack.Push(new DisposableAction(() => COMUtils.ReleaseCOMInstance(iomFractionationType)));
        }

        protected override bool SupportsDoseFractionTypeLimits => _iomDoseFractionTypeLimits != null;

        /// <summary>
        /// Throws rather than returning null, so MaxNumberOfFractions, FractionIncrementSize and
        /// NumberOfFrames throw NotSupportedException when the limits capability is absent.
        /// </summary>
        protected Iom4AcquisitionRCW.IDoseFractionTypeLimits IOMDoseFractionTypeLimits => _iomDoseFractionTypeLimits ?? throw new NotSupportedException(NotSupported);

        protected override bool SupportsRecordingFile => _iomRecordingFile != null;

        protected Iom4AcquisitionRCW.IRecordingFile IOMRecordingFile => _iomRecordingFile ?? throw new NotSupportedException(NotSupported);

        protected override bool SupportsRecordingDataCorrection => _iomRecordingDataCorrection != null;

        protected Iom4AcquisitionRCW.IRecordingDataCorrection IOMRecordingDataCorrection => _iomRecordingDataCorrection ?? throw new NotSupportedException(NotSupported);

        protected override int MaxNumberOfFractions => IOMDoseFractionTypeLimits.MaximumNumberOfFractions;

        protected override int FractionIncrementSize => IOMDoseFractionTypeLimits.FractionIncrementSize;

        protected override int NumberOfFrames => IOMDoseFractionTypeLimits.NumberOfFrames;

        protected override string RelativePath
        {
            get
            {
                return IOMRecordingFile.RelativePath;
            }
            set
            {
                IOMRecordingFile.RelativePath = value;
            }
        }

        protected override string FileNamePrefix
        {
            get
            {
                return IOMRecordingFile.FilenamePrefix;
            }
            set
            {
                IOMRecordingFile.FilenamePrefix = value;
            }
        }

        /// <summary>
        /// Computed once and cached under the property name: every OutputFileFormat value except
        /// None is checked against the recording file. The first read throws NotSupportedException
        /// if there is no recording-file capability.
        /// </summary>
        protected override OutputFileFormat[] SupportedFileFormats => CacheProperty(() => Enum.GetValues(typeof(OutputFileFormat)).Cast<OutputFileFormat>().Where(IsSupportedFileFormat).ToArray(), nameof(SupportedFileFormats));
        /// <summary>
        /// The recording file's indexer takes the IOM format as an int, so each value is converted
        /// with ToIomOutputFileFormat first; the two enums need not share numeric values.
        /// </summary>
        private bool IsSupportedFileFormat(OutputFileFormat outputFileFormat) => outputFileFormat != OutputFileFormat.None && IOMRecordingFile[(int) outputFileFormat.ToIomOutputFileFormat()];

        protected override OutputFileFormat FileFormat
        {
            get
            {
                // The recording file holds the format as an int, which is cast to the IOM enum and
                // then converted; the setter does the reverse.
                return ((Iom4AcquisitionRCW.OutputFileFormat) IOMRecordingFile.FileFormat).ToOmpOutputFileFormat();
            }
            set
            {
                IOMRecordingFile.FileFormat = (int) value.ToIomOutputFileFormat();
            }
        }

        /// <summary>
        /// Unlike the Supports flags above, this reads through the capability and throws when data
        /// correction is absent. The camera context therefore tests SupportsRecordingDataCorrection
        /// first.
        /// </summary>
        protected override bool SupportsSaveCorrectedDataChoice => IOMRecordingDataCorrection.SupportsSaveCorrectedDataChoice;

        protected override bool SaveCorrectedData
        {
            get
            {
                return IOMRecordingDataCorrection.SaveCorrectedData;
            }
            set
            {
                IOMRecordingDataCorrection.SaveCorrectedData = value;
            }
        }

        protected override bool SupportsSavingReferenceData => IOMRecordingDataCorrection.SupportSavingReferenceData;

        protected override bool SaveReferenceData
        {
            get
            {
                return IOMRecordingDataCorrection.SaveReferenceData;
            }
            set
            {
                IOMRecordingDataCorrection.SaveReferenceData = value;
            }
        }
    }
}
