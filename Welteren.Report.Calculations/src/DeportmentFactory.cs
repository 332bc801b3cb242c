/*
 * Computes elemental deportment. For a chosen element, each mineral's bulk weight fraction is
 * multiplied by that element's assay value from the mineral database, and the products are passed
 * to ComputePercents. BuildDeportment then sums the resulting values into an ElementalDeportment.
 * CalculateFullDeportment repeats this for every distinct element found in the assays of the
 * sample's minerals. Both public entry points cast the input to
 * BulkSampleResultBase<CompositionalRangeEntry>, so any other implementation fails with an invalid
 * cast.
 */
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Report;
using Welteren.Utils.Common.QSUtils;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Welteren.Report.Calculations
{
    public class DeportmentFactory : IElementalDeportmentFactory
    {
        public DeportmentFactory()
        {
        }

        public ElementalDeportment CalculateForElement(IBulkMineralResultByWeight bulkMineralWeight, QSElement desiredElement)
        {
            // Per-mineral weight fractions are keyed by compositional range entry, and the
            // database lookups below use that entry's Id.
            var bulkMineralWeightPercentage = ((BulkSampleResultBase<CompositionalRangeEntry>)bulkMineralWeight).BulkValuePercent;
            var elementMassPercentPerMineral = GetElementMassPercentPerMineral(desiredElement, bulkMineralWeightPercentage, bulkMineralWeight.MineralDatabase)
                ?? new Dictionary<CompositionalRangeEntry, double>();
            // When any mineral was missing from the database, the empty dictionary yields a
            // deportment with no minerals and an ElementMass of 0.
            return BuildDeportment(desiredElement, elementMassPercentPerMineral);
        }

        // There is an issue since a focused mineral composition might not bee in the database. For example a MICA that is not in the database.
        //     return null in that case. 
        Dictionary<CompositionalRangeEntry, double> GetElementMassPercentPerMineral(
            QSElement element,
            Dictionary<CompositionalRangeEntry, double> bulkMineralWeightPercentage,
            IMineralDatabase mineralDatabase)
        {
            // The whole sample is checked before any product is computed, so one unknown mineral
            // discards the result for every mineral.
            foreach (var kvp in bulkMineralWeightPercentage)
            {
                if (!mineralDatabase.CompositionalRangesById.ContainsKey(kvp.Key.Id))
                    return null;
            }
            // Minerals whose assay lacks the element are dropped here, which is why the assert
            // below cannot fail.
            Dictionary<CompositionalRangeEntry, double> mineralDistribution = bulkMineralWeightPercentage.Where(
                    kvp => mineralDatabase.CompositionalRangesById[kvp.Key.Id].ElementalAssay.ContainsKey(element)
                ).ToDictionary(
                    kvp => kvp.Key,
                    kvp =>
                    {
                        var mineralWeightPercent = kvp.Key;
                        var fractionOfBulkVolumeMass = kvp.Value; // it is a fraction, not a percentage
                        var mineralAssay = mineralDatabase.CompositionalRangesById[mineralWeightPercent.Id].ElementalAssay;
                        Trace.Assert(mineralAssay.ContainsKey(element));
                        double elementPercentOfMineral = mineralAssay[element];
                        // For example, a fraction of 0.2 and an assay value of 30 give 6, and a
                        // second mineral at 0.5 with 10 gives 5.
                        var elementBulkMassAccordingToMineralComposition = fractionOfBulkVolumeMass * elementPercentOfMineral;
                        return elementBulkMassAccordingToMineralComposition;
                    }
                );
            return BulkSampleResultBase<CompositionalRangeEntry>.ComputePercents(mineralDistribution);
        }

        public IEnumerable<ElementalDeportment> CalculateFullDeportment(IBulkMineralResultByWeight bulkMineralWeight)
        {
            // Only minerals known to the database contribute elements, but CalculateForElement
            // still sees the full sample, so one unknown mineral leaves every element's deportment
            // empty. The query is lazy and recomputes on each enumeration.
            return ((BulkSampleResultBase<CompositionalRangeEntry>)bulkMineralWeight).BulkValue.Keys
                .Where(id => bulkMineralWeight.MineralDatabase.CompositionalRangesById.ContainsKey(id.Id))
                .SelectMany(id => bulkMineralWeight.MineralDatabase.CompositionalRangesById[id.Id].ElementalAssay.Keys)
                .Distinct()
                .Select(element => CalculateForElement(bulkMineralWeight, element) );
        }

        public ElementalDeportment BuildDeportment(QSElement element, Dictionary<CompositionalRangeEntry, double> deportmentPerMineral)
        {
            // Sum over an empty dictionary gives 0, which is the ElementMass reported for an empty
            // deportment.
            var elementMass = deportmentPerMineral.Sum(kvp => kvp.Value);

            return new ElementalDeportment()
            {
                Element = element,
                ElementMass = elementMass,
                Deportment = deportmentPerMineral
            };
        }
    }
}
