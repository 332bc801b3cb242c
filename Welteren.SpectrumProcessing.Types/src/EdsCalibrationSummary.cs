/*
 * Immutable record of one calibration attempt for a tile set: whether calibration ran and whether
 * it succeeded, both fixed at construction.
 */
using System;

namespace Welteren.SpectrumProcessing.Types
{
	public class EdsCalibrationSummary
	{
		public EdsCalibrationSummary(Guid tileSetId, bool isEdsCalibrationRun, bool isSuccessful)
		{
			TileSetId = tileSetId;
			EdsCalibrationRun = isEdsCalibrationRun;
			IsSuccessful = isSuccessful;
		}

		public Guid TileSetId { get; }
		public bool EdsCalibrationRun { get; }
		public bool IsSuccessful { get; }
	}
}
