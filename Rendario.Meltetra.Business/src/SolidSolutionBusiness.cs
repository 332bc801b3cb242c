/*
 * Manages solid solutions and their compositional ranges in the database context. Each solid
 * solution is stored with one range definition holding an entire-range "All" range whose colour is
 * the average of its end members' category colours. Creation picks a unique name and then adds the
 * solid solution, definition and All range; deletion removes reporting group entries, then ranges,
 * then the definition, then the solid solution, so dependents go before what they point to. Name
 * checks search the loaded local sets without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;

using Welteren.Utils.Common.ColorHelpers;

namespace Rendario.Meltetra.Business
{
    public class SolidSolutionBusiness : AbstractBusiness, ISolidSolutionBusiness
    {

        public SolidSolutionBusiness(IMeltetraDbContext context) : base(context)
        {
            Context.SolidSolutionsList.Load();
        }

        public List<SolidSolution> GetAll()
        {
            // Reads only the loaded Local set and sorts it by Name.
            var solidSolutions = from sld in Context.SolidSolutionsList.Local orderby sld.Name select sld;
            return solidSolutions.ToList();
        }

        /// <summary>
        /// Only builds the object and does not add it to the context; the other CreateSolidSolution
        /// overload does that.
        /// </summary>
        public SolidSolution CreateSolidSolution(string danaVarietyName, Category danaGroupCategory)
        {
            var allSolidSolutions = GetAll();
            var solidSolutionName = danaVarietyName;
            var suffix = string.Empty;
            var i = 1;
            // Existing names are trimmed and lower-cased, the candidate only lower-cased; e.g.
            // with "Olivine" and "Olivine_1" present, input "olivine" moves to "olivine_1" and
            // then settles on "olivine_2".
            while (allSolidSolutions.Any(ss => string.Equals(ss.Name.Trim().ToLower(), solidSolutionName.ToLower())))
            {
                suffix = string.Format("_{0}", i++);
                solidSolutionName = danaVarietyName + suffix;
            }
            return new SolidSolution(solidSolutionName, danaGroupCategory);
        }

        /// <summary>
        /// Creates a new solid solution mineral and sets up the associated inclusion ranges
        /// </summary>
        public SolidSolution CreateSolidSolution(SolidSolution solidSol, Palette palette)
        {
            // create the inclusion range definition
            var rangeDefinition = new SolidSolutionCompositionalRangeDefinition(solidSol);

            // create the 'All' inclusion range and add to the range definition
            var allRange = new CompositionalRange(rangeDefinition, "All", ColourFromMinerals(solidSol.ListEndMembers, palette), true);
            rangeDefinition.CompositionalRanges.Add(allRange);

            // add the range definition to the context
            Context.SolidSolutionCompositionalRangeList.Add(rangeDefinition);

            return Context.SolidSolutionsList.Add(solidSol);
        }

        /// <summary>
        /// Removes the ranges of every range definition of the solid solution; when deleteAllRange
        /// is false, the first entire-range entry of each definition is kept.
        /// </summary>
        public void DeleteCompositionalRangesInsideSolidSolution(SolidSolution solidSolution, bool deleteAllRange)
        {
            // get all the associated sscrd's
            var sscrds = (from sscrd in Context.SolidSolutionCompositionalRangeList where sscrd.SolidSolutionId == solidSolution.Id select sscrd).ToList();

            // for each range definition, get all the inclusion ranges
            foreach (var sscrd in sscrds)
            {
                var ranges = (from cr in Context.CompositionalRanges where cr.SolidSolutionCompositionalRangeDefinitionId == sscrd.Id select cr).ToList();

                if (!deleteAllRange)
                {
                    // If no entire-range entry exists, FirstOrDefault gives null and Remove on the
                    // list does nothing, so all ranges are deleted.
                    ranges.Remove(ranges.Where(cr => cr.EntireRangeFlag).FirstOrDefault());
                }

                // RemoveRange is skipped when nothing is left to delete.
                if (ranges.Any())
                {
                    Context.CompositionalRanges.RemoveRange(ranges);
                }
            }
        }

        public void DeleteSolidSolution(SolidSolution solidSolution)
        {
            // get the raw reference for editing
            var solidSolutionEntry = Context.SolidSolutionsList.SingleOrDefault(d => d.Guid == solidSolution.Guid);

            // if the solid solution we're referencing is not null, delete it
            if (solidSolutionEntry != null)
            {
                // delete the reporting groups that use it
                var rgeToDelete = (from d in Context.ReportingGroupEntries where d.CompositionalRange.SolidSolutionCompositionalRangeDefinition.SolidSolutionId == solidSolutionEntry.Id select d).ToList();

                if (rgeToDelete.Any())
                {
                    Context.ReportingGroupEntries.RemoveRange(rgeToDelete);
                }

                // now we need to remove the sscrd and the ranges it contains
                DeleteAssociatedCompositionalRangeDefinition(solidSolution);

                // now we can delete the solid solution without error
                Context.SolidSolutionsList.Remove(solidSolutionEntry);
            }
        }

        /// <summary>
        /// deletes the associated range definitions and their associated ranges (sscrd and cr)
        /// </summary>
        private void DeleteAssociatedCompositionalRangeDefinition(SolidSolution solidSolution)
        {
            // get the sscrd
            var sscrd = Context.SolidSolutionCompositionalRangeList.Where(x => x.SolidSolutionId == solidSolution.Id).Single();

            // delete its inclusion ranges
            DeleteAssociatedCompositionalRanges(sscrd);

            // delete the sscrd
            Context.SolidSolutionCompositionalRangeList.Remove(sscrd);
        }

        private void DeleteAssociatedCompositionalRanges(SolidSolutionCompositionalRangeDefinition sscrd)
        {
            var range = Context.CompositionalRanges.Where(x => x.SolidSolutionCompositionalRangeDefinitionId == sscrd.Id);

            Context.CompositionalRanges.RemoveRange(range);
        }

        public void UpdateSolidSolution(SolidSolution solidSolution, Palette palette)
        {
            // Both lookups use Single, so this throws unless the solid solution has exactly one
            // definition with exactly one entire-range entry.
            var sscrd = Context.SolidSolutionCompositionalRangeList.Where(d => d.SolidSolution.Guid == solidSolution.Guid).Single();
            var defaultRange = sscrd.CompositionalRanges.Where(c => c.EntireRangeFlag).Single();

            defaultRange.UpdateColour(ColourFromMinerals(solidSolution.ListEndMembers, palette));
        }

        /// <summary>
        /// Calculates a mixed solid solution colour from a collection of minerals
        /// </summary>
        public Color ColourFromMinerals(ICollection<Mineral> minerals, Palette palette)
        {
            // Each RGB channel is divided by the mineral count before summing, giving the mean;
            // e.g. red 10 and 21 from two minerals gives 5 + 10.5 = 15.5.
            var avg = minerals.Select(m => m.DanaVarietyCategory.GetColor(palette)).Select(c => Tuple.Create((double)c.R, (double)c.G, (double)c.B)).Aggregate(Tuple.Create(0.0, 0.0, 0.0),
                                                                        (aggregate, current) =>
                                                                        {
                                                                            var r = aggregate.Item1 + current.Item1 / minerals.Count;
                                                                            var g = aggregate.Item2 + current.Item2 / minerals.Count;
                                                                            var b = aggregate.Item3 + current.Item3 / minerals.Count;
                                                                            return Tuple.Create(r, g, b);
                                                                        });
            // Adding 0.5 before the byte cast rounds to nearest, so 15.5 becomes 16; with no
            // minerals the seed (0, 0, 0) is returned and the fourth argument stays 255.
            return new Color((byte)(avg.Item1 + 0.5), (byte)(avg.Item2 + 0.5), (byte)(avg.Item3 + 0.5), 255);
        }

        public bool NameExists(string solidSolutionName)
        {
            // Compares untrimmed names without regard to case, against the loaded Local set only.
            return Context.SolidSolutionsList.Local.Any(ss => ss.Name.Equals(solidSolutionName, StringComparison.InvariantCultureIgnoreCase));
        }

        public bool CompositionalRangeNameExists(string compositionalRangeName)
        {
            // Searches the range names of every loaded definition, so a name used in any solid
            // solution counts as taken.
            return Context.SolidSolutionCompositionalRangeList.Local.Any(
                sscr => sscr.CompositionalRanges.Any(
                    cr => cr.Name.Equals(compositionalRangeName, StringComparison.InvariantCultureIgnoreCase)));
        }
    }
}
