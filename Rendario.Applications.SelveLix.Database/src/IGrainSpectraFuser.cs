using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using static Welteren.Database.ReadWriteContextManager;
using Welteren.Utils.Common;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.Database {
	/// <summary>Interface for a grain spectra fuser. Given a grain, this class will be responsible for retrieving the relevent spcetra and fusing them together.</summary>
	public interface IGrainSpectraFuser {
		/// <summary>This method will iterate over the xray index and find any xray inside the grain.</summary>
		IEnumerable<GlobalXrayPosition> FindXraysInsideGrain(Grain grain);

		/// <summary>Sum the spectra given the measured xrays.</summary>
		EmsSpectrum SumSpectraFromGrains(System.Guid grainId, System.Guid particleId, IEnumerable<GlobalXrayPosition> measuredXrayLocations);

		/// <summary>Fuse all the spectra located inside a grain.</summary>
		EmsSpectrum FuseGrainSpectra(Grain grain);
	}
}
