using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System.Collections.Generic;
using System.Linq;

namespace Rendario.Applications.SelveLix.Database {
	/// <summary>Service object enabling the retirval of spectra from MineralReferenceData database</summary>
	public interface IElementSpectraService {
		/// <summary>Copies a collection of spectra (if present) from the MELTETRA database. It does the call simultaneously for each element to improve performance.
		/// Returns a dictionary, mapping symbol to spectrum for each available spectrum</summary>
		IDictionary<int, ISpectrumForClassification<long>> ReferencesForSystemConfig(IMeltetraDbContext dbContext, ISemConfiguration config);
	}
}
