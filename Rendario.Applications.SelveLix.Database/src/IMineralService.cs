/*
 * Groups the calculation, spectrum and element spectra services behind get-only properties.
 */
namespace Rendario.Applications.SelveLix.Database {
	public interface IMineralService {
		IMineralCalculationService MineralCalculationService { get; }
		IMineralSpectrumService MineralSpectrumService { get; }
		IElementSpectraService ElementSpectraService { get; }
	}
}
