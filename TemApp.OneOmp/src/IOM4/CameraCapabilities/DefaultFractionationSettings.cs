/*
 * Provides one shared fractionation-settings object that reports no capability: the type is
 * Unknown, every Supports flag is false, every count is zero and no file formats are offered. The
 * private constructor makes Instance the only way to get it.
 */
using System;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public sealed class DefaultFractionationSettings : ICapFractionationSettings
	{
		public static ICapFractionationSettings Instance { get; } = new DefaultFractionationSettings();
		public FractionationType Type => FractionationType.Unknown;

		public bool SupportsDoseFractionTypeLimits => false;
		public bool SupportsRecordingFile => false;
		public bool SupportsRecordingDataCorrection => false;

		public int MaxNumberOfFractions => 0;
		public int FractionIncrementSize => 0;
		public int NumberOfFrames => 0;

		public string RelativePath { get; set; }
		public string FileNamePrefix { get; set; }
		/// <summary>
		/// This stays empty whatever RelativePath and FileNamePrefix hold, because the settable
		/// members only store values that nothing here reads.
		/// </summary>
		public string RelativeFileName => string.Empty;
		
		public OutputFileFormat[] SupportedFileFormats { get; } = Array.Empty<OutputFileFormat>();
		public OutputFileFormat FileFormat { get; set; }
		
		public bool SupportsSaveCorrectedDataChoice => false;
		public bool SaveCorrectedData { get; set; }
		
		public bool SupportsSavingReferenceImages => false;
		public bool SaveReferenceData { get; set; }

		private DefaultFractionationSettings()
		{

		}
	}
}
