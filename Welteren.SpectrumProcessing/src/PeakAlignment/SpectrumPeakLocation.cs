/*
 * Holds one chosen peak of a mineral, along with its fit in the mineral's sum spectrum and, once
 * computed, its fit in the matching element reference spectrum. The constructor either reuses the
 * selected peak or refits it on the mineral's classification spectrum. ComputeElementPeakLocation
 * then fills in the element-side fit in place. ToJson serialises both fits, the mineral name and
 * the beam voltage.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Types.StronglyTypedInteger;
using Welteren.SpectrumProcessing.Types;
using Welteren.Utils.Common.System;
using Newtonsoft.Json;

namespace Welteren.SpectrumProcessing.PeakAlignment
{
    public sealed class SpectrumPeakLocation
    {
        public SpectrumPeakLocation(VoltageKv beamVoltage, IPeakFit peakFitter, TheoreticalElementLinesForMineral allPeaksForMineral, SelectedPeak selectedPeakDetails)
        {
            BeamVoltage = beamVoltage;
            PeakFitter = peakFitter;
            MatchingMineralPeak = allPeaksForMineral;
            // Peaks already marked as deconvolution or fit results are reused as given; any other
            // type is refitted on the mineral's classification spectrum.
            if ((selectedPeakDetails.Type == EnergyType.Deconvolution) || (selectedPeakDetails.Type == EnergyType.Fit))
            {
                // Just set the value to the existing analysis
                PeakEnergyFromSumSpectrum = selectedPeakDetails;
            }
            else
            {
                // Execute a more thorough analysis
                PeakEnergyFromSumSpectrum = PeakFitter.FindPeakLocationFromSpectrumForClassification(allPeaksForMineral.Mineral.MineralSpectrum.SpectrumForClassification, selectedPeakDetails);
            }
        }

        public VoltageKv BeamVoltage { get; }

        public IPeakFit PeakFitter { get; }
        
        public SelectedPeak PeakEnergyFromSumSpectrum { get; internal set; }

        public SelectedPeak PeakEnergyFromElements { get; internal set; }
        
        public TheoreticalElementLinesForMineral MatchingMineralPeak { get; internal set; }

        /// <summary>
        /// Casts to EmsSpectrum, so a mineral spectrum of any other type throws an
        /// InvalidCastException.
        /// </summary>
        public string ReferenceMineralSumSpectrumName => ((EmsSpectrum)MatchingMineralPeak.Mineral.MineralSpectrum).Description;
        
        /// <summary>
        /// The copy goes through the constructor, so the sum-spectrum peak passes the same type
        /// check again; the element-side fit is carried over by reference.
        /// </summary>
        public SpectrumPeakLocation Copy()
        {
            return new SpectrumPeakLocation(BeamVoltage, PeakFitter, MatchingMineralPeak, PeakEnergyFromSumSpectrum)
            {
                PeakEnergyFromElements = PeakEnergyFromElements
            };
        }

        /// <summary>
        /// Changes this instance. It throws when the peak's atomic number has no reference
        /// spectrum, and returns false when the fitter finds no peak.
        /// </summary>
        public bool ComputeElementPeakLocation(IDictionary<AtomicNumber, ISpectrum> referenceElements)
        {
            ISpectrum referenceElement;
            if (!referenceElements.TryGetValue(PeakEnergyFromSumSpectrum.AtomicNumber, out referenceElement))
            {
                throw new ArgumentException(string.Format("Could not find element {0} in the list of references", PeakEnergyFromSumSpectrum.AtomicNumber));
            }

            // The element spectrum is fitted using the sum-spectrum peak as its guide.
            PeakEnergyFromElements = PeakFitter.FindPeakLocation(referenceElement, PeakEnergyFromSumSpectrum);
            return PeakEnergyFromElements != null;
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", MatchingMineralPeak.Mineral.Name, PeakEnergyFromSumSpectrum);
        }

        public string ToJson()
        {
            var value = new
            {
                MineralName = ReferenceMineralSumSpectrumName,
                BestPeakFromMineralSumSpectrum = PeakEnergyFromSumSpectrum,
                BestPeakFromElementSpectrum = PeakEnergyFromElements,
                BeamVoltageKv = BeamVoltage
            };
            // The invariant culture keeps any culture-dependent formatting during serialisation
            // independent of the machine's locale.
            using (CultureScope.SetCulture(CultureInfo.InvariantCulture))
            {
                // TypeNameHandling.Auto writes a type name only where the runtime type of a value
                // differs from its declared type, and the output is one unindented line.
                return JsonConvert.SerializeObject(value, Formatting.None, new JsonSerializerSettings()
                {
                    TypeNameHandling = TypeNameHandling.Auto,
                    Formatting = Formatting.None,
                });
            }
        }
    }
}
