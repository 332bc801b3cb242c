/*
 * Immutable holder for the results of an EDS calibration run: a dictionary from double keys to
 * peak names, three dictionaries of observed deviations recorded at different calibration stages,
 * and the computed Mn FWHM. All values are set once in the constructor and exposed through
 * read-only properties.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.EdsCalibration;

namespace Welteren.SpectrumProcessing.Types
{
	public class EdsCalibrationMetadata : IEdsCalibrationMetadata
	{
		public EdsCalibrationMetadata (
			Dictionary<double,string> bestPeaksAcrossAllMinerals,
			Dictionary<double,double> observedElementDeviationsDuringGlobalEstimation,
			Dictionary<double,double> observedElementDeviationsDuringLocalRefinement,
			Dictionary<double,double> observedElementDeviationBeforeCalibration,
			VoltageKv computedMnFwhm)
		{
			// The dictionaries are stored by reference, not copied, so later changes the caller
			// makes to these instances show through the properties.
			BestPeaksAcrossAllMinerals = bestPeaksAcrossAllMinerals;
			ObservedElementDeviationsDuringGlobalEstimation = observedElementDeviationsDuringGlobalEstimation;
			ObservedElementDeviationsDuringLocalRefinement = observedElementDeviationsDuringLocalRefinement;
			ObservedElementDeviationBeforeCalibration = observedElementDeviationBeforeCalibration;
			ComputedMnFwhm = computedMnFwhm;
		}

		public Dictionary<double, string> BestPeaksAcrossAllMinerals { get; }

		public Dictionary<double, double> ObservedElementDeviationsDuringGlobalEstimation { get; }
	
		public Dictionary<double, double> ObservedElementDeviationsDuringLocalRefinement { get; }
	
		public Dictionary<double, double> ObservedElementDeviationBeforeCalibration { get; }
	
		public VoltageKv ComputedMnFwhm { get; }
	}
}
