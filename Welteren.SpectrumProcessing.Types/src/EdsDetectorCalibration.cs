/*
 * Bundles a detector calibration from three parts: the peak position alignment, the peak spread
 * model and the calibration metadata. It only keeps the references passed to its constructor, and
 * all behaviour lives in the implementations of those interfaces.
 */
using Welteren.BasicTypes.EdsCalibration;

namespace Welteren.SpectrumProcessing.Types
{
	public class EdsDetectorCalibration : IEdsDetectorCalibration
	{
		public IMultiPeakPositionAlignment PeakPositionModel { get; }

		public IEdsSpectrumPeakSpreadModel PeakSpreadModel { get; }

		public IEdsCalibrationMetadata EdsCalibrationMetadata { get; }

		public EdsDetectorCalibration(IMultiPeakPositionAlignment peakPositionModel, IEdsSpectrumPeakSpreadModel peakSpreadModel,
			IEdsCalibrationMetadata edsCalibrationMetadata)
		{
			PeakPositionModel = peakPositionModel;
			PeakSpreadModel = peakSpreadModel;
			EdsCalibrationMetadata = edsCalibrationMetadata;
		}
	}
}
