using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;

namespace Rendario.Applications.SelveLix.Database {
	/// <summary>
	/// Reference spectra are keyed by an int, and the same map is passed into each method here.
	/// </summary>
	public interface IMineralCalculationService
	{
		/// <summary>Compute live times of minerals based on config and reference spectra. This method compares assigns live times by comparing the 
		/// projected minumum counts in the minerals and config, and favours higher counts.
		/// 
		/// Returns a dictionary, with key the mineral id db key, and value the live time in ms.
		/// </summary>
		void ComputeLiveTimesForMinerals(SystemConfiguration config, IDictionary<int, ISpectrumForClassification<long>> referenceElements, IEnumerable<MineralReferenceSpectrum> spectra);

		/// <summary>Computes an approximate manganese fwhm value based on the spectra of elements on the stage.</summary>
		double ComputeMnFwhmForElements(SystemConfiguration config, IDictionary<int, ISpectrumForClassification<long>> referenceElements);

		/// <summary>Take an existing spectrum, and construct a spectrum that is in line with the EC's configuration.
		/// Returns newly created spectrum, or null if a spectrum could not be created (i.e. there were no sensible element spectra to use).</summary>
		MineralReferenceSpectrum CreateSyntheticSpectrumForMineral(ISemConfiguration config, IDictionary<int, ISpectrumForClassification<long>> referenceElements, Mineral mineral, ReferenceMineralAndSpectrum referenceForSynthesis);
	}
}
