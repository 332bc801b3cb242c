namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Serpentine is zero and is the default scan type.
	/// </summary>
	public enum enParameterRectangularScanType
	{
		enParameterRectangularScanSerpentine = 0,
		enParameterRectangularScanRaster = 1
	}
}
