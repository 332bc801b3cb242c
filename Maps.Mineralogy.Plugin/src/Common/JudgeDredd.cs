/*
 * Decides whether a measured spectrum belongs to a solid solution that must be re-acquired as a
 * long count, and with what minimum photon count. The constructor builds an analyser using the
 * recipe's match threshold. It then collects every solid solution containing a mineral flagged for
 * long acquisition, recording each one's photon minimum from its recipe rule.
 * ShouldPerformLongCountAtMeasuredPoint analyses a spectrum, turns the match into a classification
 * and checks the resulting solid solution against that set. Disposing releases the analyser.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Maps.Mineralogy.Plugin.Common
{
    /// <summary>
    /// Helper class that knows when a spectrum should be re-acquired as a longer count
    /// </summary>
    public class JudgeDredd : ILongCountMineralJudge, IDisposable
    {
        /// <summary>
        /// This dictionary has exactly the same keys as longCountSolidSolutions because both are
        /// filled in the same step, so ShouldPerformLongCountAtMeasuredPoint can index it without a
        /// missing-key check.
        /// </summary>
        private readonly Dictionary<SolidSolutionEntry, int> minimumPhotonCountPerSolidSolution = new Dictionary<SolidSolutionEntry, int>();
        private readonly HashSet<SolidSolutionEntry> longCountSolidSolutions;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly ISelveLixAnalyser selveLixAnalyser;
        private readonly IClassificationResultCalculator classificationResultCalculator;
        private readonly double edsDwellTimeMs;
        private readonly double xRaySpacingInUm;
        private readonly IMineralDatabase mineralDatabase;
        /// <summary>
        /// The recipe-wide photon target serves two purposes: it is the fallback for rules without
        /// their own long-acquisition minimum, and it is the out value on every negative judgement.
        /// </summary>
        private int recipeGlobalTargetPhotonCount;

        public bool AnyLongCountMineralDefined { get; }

        public IReadOnlyDictionary<SolidSolutionEntry, int> MinimumPhotonCountPerSolidSolution => minimumPhotonCountPerSolidSolution;

        public JudgeDredd(
            IMineralogyLoggingService mineralogyLoggingService,
            ISelveLixAnalyserFactory selveLixAnalyserFactory,
            IMineralReferenceData mineralReferenceData,
            IMineralDatabase mineralDatabase,
            IEdsSystemCalibration systemCalibration,
            double edsDwellTimeMs,
            double xRaySpacingInUm,
            IClassificationResultCalculator classificationResultCalculator,
            float? minimumMineralMatch,
            int targetPhotonCount,
            List<IRuleSet> recipeRules)
        {
            // These fields must be assigned before GetLongCountSolidSolutions runs below, because
            // that method reads mineralDatabase and recipeGlobalTargetPhotonCount.
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.mineralDatabase = mineralDatabase;
            this.edsDwellTimeMs = edsDwellTimeMs;
            this.xRaySpacingInUm = xRaySpacingInUm;
            this.classificationResultCalculator = classificationResultCalculator;
            this.recipeGlobalTargetPhotonCount = targetPhotonCount;

            // The recipe gives the match as a percentage while the analyser takes a fraction: 75
            // becomes 0.75. A missing value falls back to 0.8, which is logged as 80%.
            double minimumMineralMatchFromRecipeInRange = 0.8;
            if (!minimumMineralMatch.HasValue)
            {
                mineralogyLoggingService.Info($"Judge Dredd - no minimum mineral match % passed. Using default of { minimumMineralMatchFromRecipeInRange * 100 }%");
            }
            else
            {
                minimumMineralMatchFromRecipeInRange = minimumMineralMatch.Value / 100.0f;
            }

            this.selveLixAnalyser = selveLixAnalyserFactory.CreateBasicAnalyser(systemCalibration, mineralReferenceData, minimumMineralMatchFromRecipeInRange);

            longCountSolidSolutions = GetLongCountSolidSolutions(mineralReferenceData, recipeRules);
            // This is false when no mineral in the reference data is flagged for long acquisition,
            // since the set is then empty.
            AnyLongCountMineralDefined = longCountSolidSolutions.Any();
            LogListOfLongCountSolidSolutions(longCountSolidSolutions);
        }

        public List<SolidSolutionEntry> GetListOfLongCountSolidSolutions()
        {
            // Returns a new list, so callers can change it without affecting the set used for
            // judging.
            return longCountSolidSolutions.ToList();
        }

        private HashSet<SolidSolutionEntry> GetLongCountSolidSolutions(IMineralReferenceData mineralReferenceData, List<IRuleSet> recipeRules)
        {

            /*
             * "Hey Judge Dredd!" because the only classified minerals will be a long count are
             * those defined as:
             * "LongAcquisition": true
             * in the mineral reference data file, so we need to find those solid
             * solutions that contain those minerals...
             * 
             */
            IEnumerable<MineralDatabaseEntry> longAcquisitionMinerals = mineralReferenceData.MineralDatabaseVariations
                .Where(mdv => mdv.ReferenceMineralEntry.LongAcquistion)
                .Select(mdv => mdv.ReferenceMineralEntry);

            return GetSolidSolutionsContainingMinerals(longAcquisitionMinerals, recipeRules);
        }

        private HashSet<SolidSolutionEntry> GetSolidSolutionsContainingMinerals(IEnumerable<MineralDatabaseEntry> minerals, List<IRuleSet> recipeRules)
        {
            HashSet<SolidSolutionEntry> solidSolutions = new HashSet<SolidSolutionEntry>();
            foreach (MineralDatabaseEntry mineral in minerals)
            {
                // A solid solution reached through several flagged minerals is recorded once, with
                // the photon minimum taken from the rule of the first mineral that reached it;
                // later minerals leave that value unchanged.
                foreach (SolidSolutionEntry solidSolution in mineralDatabase.GetSolidSolutionsForEndMember(mineral.Id))
                {
                    if (!solidSolutions.Contains(solidSolution))
                    {
                        solidSolutions.Add(solidSolution);
                        // Every flagged mineral needs a recipe rule whose MineralId matches its
                        // Guid, otherwise construction fails with an exception. A rule without its
                        // own long-acquisition minimum uses the recipe-wide target instead.
                        IRuleSet ruleSetForSolidSolution = recipeRules.FirstOrDefault(rr => rr.MineralId == mineral.Id.AsGuid);
                        if(ruleSetForSolidSolution == null)
                        {
                            throw new Exception("Missing recipe rule for mineral! This should not be possible.");
                        }
                        int minimumPhotonCount = ruleSetForSolidSolution.LongAcquisitionMinimumPhotons ?? this.recipeGlobalTargetPhotonCount;
                        minimumPhotonCountPerSolidSolution.Add(solidSolution, minimumPhotonCount);
                    }
                }
            }

            return solidSolutions;
        }

        private void LogListOfLongCountSolidSolutions(ICollection<SolidSolutionEntry> solidSolutions)
        {
            string message = $"Judge Dredd is looking for these {solidSolutions.Count} solid solutions:";

            // Names are sorted case-insensitively and each one is followed by a newline, with the
            // first name appearing directly after the colon.
            foreach (SolidSolutionEntry solidSolution in solidSolutions.OrderBy(s => s.NameAsString.ToLower()))
            {
                message += $"{solidSolution.NameAsString}\n" ;
            }

            mineralogyLoggingService.Info(message);
        }

        public bool ShouldPerformLongCountAtMeasuredPoint(ISpectrum mineralSpectrum, out int minimumPhotonCount)
        {
            // The out value defaults to the recipe-wide target, so it is defined on every false
            // return as well.
            minimumPhotonCount = this.recipeGlobalTargetPhotonCount;

            IMineralCombinationMatch mineralCombinationMatch = selveLixAnalyser.AnalyseSpectrum(mineralSpectrum.SpectrumForClassification);
            // When the analyser finds no mineral combination there is nothing to classify, so the
            // point does not get a long count.
            if (mineralCombinationMatch == null)
            {
                return false; 
            }

            IClassificationResult classificationResult = classificationResultCalculator.Calculate(mineralCombinationMatch, mineralSpectrum, edsDwellTimeMs, xRaySpacingInUm);
            // An unknown classification is never a long count, so the solid solution lookup below
            // runs only for a classified result.
            if (classificationResult.IsUnknown) 
            {
                return false;
            }
            SolidSolutionEntry solidSolution = this.mineralDatabase.GetSolidSolution(classificationResult.SolidSolutionName);

            // The classified name is resolved back to a solid solution entry and tested against
            // the set. On a hit, that solution's minimum replaces the default; for example, a rule
            // with 50000 long-acquisition photons yields 50000 instead of the recipe target.
            bool containsSolidSolution = longCountSolidSolutions.Contains(solidSolution);
            if(containsSolidSolution)
            {
                minimumPhotonCount = minimumPhotonCountPerSolidSolution[solidSolution];
            }
            return containsSolidSolution;
        }

        #region IDisposable Support

        private bool disposed = false;

        /// <summary>
        /// Only the analyser is released, and only once; later calls do nothing because disposed is
        /// already true.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing && !disposed)
            {
                selveLixAnalyser?.Dispose();
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
