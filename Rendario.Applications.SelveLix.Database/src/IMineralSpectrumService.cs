/*
 * Contract returning a MineralReferenceSpectrum for one mineral, given a Meltetra context and a
 * SystemConfiguration.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;

namespace Rendario.Applications.SelveLix.Database {
	public interface IMineralSpectrumService {
		MineralReferenceSpectrum GetSpectrumForMineral(IMeltetraDbContext context, SystemConfiguration config, Mineral mineral);
	}
}
