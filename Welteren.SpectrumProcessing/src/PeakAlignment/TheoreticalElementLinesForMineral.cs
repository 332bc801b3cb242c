#region

using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Types.StronglyTypedInteger;
using Welteren.SpectrumProcessing.Types;
using Welteren.Utils.Common;
using Welteren.Utils.Common.QSUtils;
using static Welteren.Utils.Common.QSUtils.QSElement.XrayEnergy;

#endregion

namespace Welteren.SpectrumProcessing.PeakAlignment
    {
    public sealed class TheoreticalElementLinesForMineral
        {
        /// <summary>
        /// See <see cref="OvervoltageRatio"/> for details
        /// </summary>
        /// <param name="mineralChemistry">The chemical composition as determined by NormalizeComposition()</param>
        /// <param name="beamVoltage"> </param>
        /// <param name="mnFwhmDetectorResolution"> </param>
        public TheoreticalElementLinesForMineral (VoltageKv beamVoltage, MineralSpectrumChemistry mineralChemistry, VoltageKv mnFwhmDetectorResolution)
            {
            BeamVoltage = beamVoltage;
            Mineral = mineralChemistry;
            MnFwhm = mnFwhmDetectorResolution;
            // The list is built once here, so changing OvervoltageRatio or
            // MinimumElementComposition after construction does not change AllMineralPeaks. Only
            // their default values take effect.
            AllMineralPeaks = FindEnergyOfAllElementLines(Mineral.Composition);
            }

        /// <summary>
        /// An element line with an energy higher than the beam voltage divided by this ratio will be avoided
        /// </summary>
        /// <remarks>
        /// A line with a higher energy is advisable only when the voltage is high.
        /// When it is low, we want lines with a lower energy
        /// </remarks>
        public Double OvervoltageRatio { get; set; } = 2d;

        public VoltageKv MaximumUsableLineEnergy
            {
            get
                {
                // This is the upper bound on line energy. For example, a 20 kV beam with the
                // default ratio of 2 gives a 10 kV ceiling.
                return BeamVoltage / OvervoltageRatio;
                }
            }

        public Percentage MinimumElementComposition { get; set; } = Percentage.Create(0.05);


        /// <summary>
        /// Lines below 0.04kV are not used.
        /// </summary>
        public VoltageKv MinimumUsableLineEnergy
            {
            get
                {
                return VoltageKv.Create(0.04);
                }
            }

        public IReadOnlyList<SelectedPeak> AllMineralPeaks { get; }

        public MineralSpectrumChemistry Mineral { get; }

        /// <summary>
        /// The beam voltage is necessary to know what are the usable
        /// elements based on the loss estimation
        /// </summary>
        public VoltageKv BeamVoltage { get; }

        public VoltageKv MnFwhm { get; }

        private static VoltageKv GetElementLineEnergy (AtomicNumber z, ElementLine line)
            {
            // The table energy is divided by 1000 to express it in kV, the same unit as the beam
            // voltage and the limits.
            return VoltageKv.Create(QSPeriodicTable.GetElement(z.Value).Energy.GetEnergies(line).DefaultValue / 1000.0);
            }


        private IReadOnlyList<SelectedPeak> FindEnergyOfAllElementLines (IReadOnlyDictionary<AtomicNumber, Percentage> composition)
            {
            var result = new List<SelectedPeak>();
            foreach (var z in composition)
                {
                var elementAtomicNumber = z.Key;

                // An element whose share equals the minimum exactly is also skipped. Only shares
                // strictly above it contribute lines.
                if (z.Value <= MinimumElementComposition)
                    {
                    continue; // skip element
                    }

                foreach (var elementLine in EnumExtensions.GetValues<ElementLine>())
                    {
                    var lineEnergy = GetElementLineEnergy(elementAtomicNumber, elementLine);
                    // A NaN energy marks a line with no value for this element, so that line is
                    // left out.
                    if (Double.IsNaN(lineEnergy.Value))
                        {
                        continue;
                        }

                    // A line can only be used if its energy lies between the minimum and maximum usable line energy
                    if (lineEnergy < MinimumUsableLineEnergy || lineEnergy > MaximumUsableLineEnergy)
                        {
                        continue; //beyond limit, skip it
                        }

                    //at this point, we're interested in all remaining element lines, even if they overlap
                    result.Add(SelectedPeak.CreateTheoretical(elementAtomicNumber, elementLine, lineEnergy));
                    } //element lines
                } //composition

            // OrderBy is stable, so lines with equal energy keep their order of composition entry,
            // then enum order.
            result = result.OrderBy(o => o.PeakEnergy.Value).ToList();
            return result;
            }


        /// <summary>
        /// Lists every peak, so the text grows with the number of lines found.
        /// </summary>
        public override String ToString ()
            {
            return $"{Mineral}: {AllMineralPeaks.Count} peaks, {String.Join(",", AllMineralPeaks.Select(o => o.ToString()).ToArray())}, {BeamVoltage}kv (Min Element Conc {MinimumElementComposition})";
            }
        }
    }
