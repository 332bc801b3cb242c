/*
 * Static recipe checks, each turning one rule into ValidationMessage objects. Missing or
 * same-named minerals and solid solutions produce errors. Synthetic spectra, duplicate spectra or
 * chemistry per system configuration, missing end members and zero density produce warnings. Most
 * checks return lazy LINQ queries, so the work runs, and reruns, each time the caller enumerates
 * the result. The string builders at the end format the warning texts and keep no state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.Validation;

namespace Welteren.BasicTypes.Models.Validation
{
    using Mineral = Rendario.Applications.SelveLix.BasicTypes.Models.Mineral;
    using Recipe = Rendario.Applications.SelveLix.BasicTypes.Models.Recipe;

    public static class RecipeValidation
    {
        public static ValidationMessage ValidateAtLeastOneMineralInRecipe(List<Mineral> minerals, ValidationContext context)
        {
            // An empty list and a list containing a null entry give the same error. A valid list
            // returns null instead of a message, so callers must check for null.
            if (minerals.Contains(null) || !minerals.Any())
            {
                var errorMessage = "The recipe does not include any minerals.";
                // The message is tied to the object and member being validated, taken from the
                // context.
                return new ValidationMessage(MessageType.Error, context.ObjectInstance, context.MemberName, errorMessage);
            }

            return null;
        }

        public static IEnumerable<ValidationMessage> ValidateDuplicateNameOnMinerals(Recipe instance, IEnumerable<Mineral> minerals)
        {
            // Names are grouped with default string equality, and each repeated name gives one
            // error however often it repeats. For example, names A, A, A, B give one message, for
            // A.
            return minerals
                .GroupBy(min => min.Name).Where(group => group.Count() > 1)
                .Select(x => new ValidationMessage(MessageType.Error, instance, "RuleSets", $"The Recipe includes multiple minerals with the same name: {x.Key}."));
        }

        /// <summary>
        /// The list is filled eagerly, unlike the other checks, and solidSolutions is enumerated
        /// twice.
        /// </summary>
        public static IEnumerable<ValidationMessage> ValidateDuplicateNameOnSolutionSolutions(Recipe instance, IEnumerable<SolidSolution> solidSolutions)
        {
            var messages = new List<ValidationMessage>();

            // Series and non-series solutions are grouped separately, so a series and a non-series
            // solution sharing a name give no error.
            messages.AddRange(solidSolutions
                .Where(ss => ss.Series)
                .GroupBy(ss => ss.Name)
                .Where(group => group.Count() > 1)
                .Select(x => new ValidationMessage(MessageType.Error, instance, "RuleSets", $"The Recipe includes multiple solid solutions with the same name: {x.Key}.")));

            messages.AddRange(solidSolutions
                .Where(ss => !ss.Series)
                .GroupBy(ss => ss.Name)
                .Where(group => group.Count() > 1)
                .Select(x => new ValidationMessage(MessageType.Error, instance, "RuleSets", $"The Recipe has multiple solid solutions with the same name: {x.Key}.")));

            return messages;
        }

        public static IEnumerable<ValidationMessage> ValidateSyntheticSpectraBeingUsed(List<ISemConfiguration> allSystemConfigurations, Recipe recipeInstance)
        {
            // Gives one warning per configuration that uses synthetic minerals. The configuration,
            // not the recipe, is the message's object.
            return allSystemConfigurations
                .Where(sysConf => recipeInstance.ContainsSyntheticMinerals(sysConf))
                .Select(sysConf => new ValidationMessage(MessageType.Warning, sysConf, "synthetic spectra", BuildSyntheticSpectrumWarningMessage(sysConf, recipeInstance)));
        }

        public static IEnumerable<ValidationMessage> ValidateDuplicateRealSpectra(List<ISemConfiguration> allSystemConfigurations, Recipe recipeInstance)
        {
            // Each configuration is paired with its duplicate dictionary, and only configurations
            // whose dictionary is non-empty produce a warning.
            return allSystemConfigurations
                .Select(
                    sysConf => new
                    {
                        SystemConfiguration = sysConf,
                        DuplicateMineralGuids = recipeInstance.GetDuplicateNonSyntheticMineralsAndSpectraForConfiguration(sysConf)
                    })
                .Where(o => o.DuplicateMineralGuids.Any())
                .Select(duplicateMinerals => new ValidationMessage(
                    MessageType.Warning,
                    duplicateMinerals.SystemConfiguration,
                    "Duplicate Mineral Spectra",
                    BuildWarningForDuplicateMineralSpectra(duplicateMinerals.DuplicateMineralGuids, "Found minerals with duplicate spectra")));
        }

        public static IEnumerable<ValidationMessage> ValidateDuplicateSyntheticChemistry(List<ISemConfiguration> allSystemConfigurations, Recipe recipeInstance)
        {
            // Same shape as the duplicate-spectra check, but fed by the synthetic-mineral lookup
            // and worded for identical chemistry.
            return allSystemConfigurations
                .Select(
                    sysConf => new
                    {
                        SystemConfiguration = sysConf,
                        DuplicateMineralChemistries = recipeInstance.GetDuplicateSyntheticMineralsAndSpectraForConfiguration(sysConf)
                    })
                .Where(o => o.DuplicateMineralChemistries.Any())
                .Select(duplicateMinerals => new ValidationMessage(
                    MessageType.Warning,
                    duplicateMinerals.SystemConfiguration,
                    "Duplicate Synthetic Minerals",
                    BuildWarningForDuplicateMineralSpectra(duplicateMinerals.DuplicateMineralChemistries, "Found synthetic minerals with identical chemistry")));
        }

        public static IEnumerable<ValidationMessage> ValidateMissingMineralsInSolidSolutions(IDictionary<SolidSolution, List<Mineral>> solidSolutions, IEnumerable<Mineral> minerals)
        {
            // A solution is flagged when at least one end member is not in minerals, checked with
            // Contains. The missing list is then recomputed for the message and sorted by
            // Position.
            return solidSolutions.Keys
                .Where(solidSolution => solidSolution.ListEndMembers
                    .Where(endMember => !minerals.Contains(endMember))
                    .Any())
                .Select(solidSolution => new ValidationMessage(
                        MessageType.Warning,
                        solidSolution,
                        "Solid solution",
                        $"The solid solution {solidSolution.Name} refers to the following minerals that are not available in the Recipe: {solidSolution.ListEndMembers.Where(endMember => !minerals.Contains(endMember)).OrderBy(m => m.Position).Select(m => m.Name).MakeHumanReadableList()}"));
        }

        public static IEnumerable<ValidationMessage> ValidateMineralsWithZeroDensity(List<Mineral> minerals)
        {
            // Single throws when a mineral has no "Density" property or more than one. The value
            // is compared exactly with 0.
            return minerals
                .Where(mineral => mineral.ListProperties.Single(prop => prop.PropertyDescriptor.Name == "Density").ValueDouble == 0)
                .Select(mineral => new ValidationMessage(MessageType.Warning,
                    mineral,
                    "Density",
                    $"The mineral {mineral.Name} has a density of 0. This may cause missing data in elemental assay and deportment reports."));
        }

        public static string BuildWarningForDuplicateMineralSpectra<T>(IDictionary<T, List<String>> duplicateMinerals, string warningMessage)
        {
            // Dictionary keys are ignored. Each value list becomes one parenthesised group, and
            // the groups are joined in dictionary order.
            return warningMessage + ": " + duplicateMinerals.Select(kvp => BuildDuplicateStringWarningForSingleMineral(kvp.Value)).MakeHumanReadableList();
        }

        private static string BuildDuplicateStringWarningForSingleMineral(List<string> mineralNamesOfDuplicateSpectra)
        {
            // With three or more names, all but the first are reported as ignored. For example, A,
            // B, C gives "all but A". With exactly two names, A, B reports B as ignored.
            return mineralNamesOfDuplicateSpectra.Count > 2
                ? $"({mineralNamesOfDuplicateSpectra.MakeHumanReadableList()} - all but {mineralNamesOfDuplicateSpectra.First()} will be ignored)"
                : $"({mineralNamesOfDuplicateSpectra.MakeHumanReadableList()} - {mineralNamesOfDuplicateSpectra.Last()} will be ignored)";
        }

        public static string BuildSyntheticSpectrumWarningMessage(ISemConfiguration sysConf, Recipe recipeInstance)
        {
            // Only the mineral names are kept, from Item1 of each returned tuple.
            var affectedByteList = recipeInstance.GetSyntheticMineralsAndSpectraForConfiguration(sysConf)
                .Select(m => m.Item1.Name)
                .ToList();

            // With more than three names, the text gives the count and the first three as
            // examples. For example, five minerals give "There are 5 minerals…" followed by three
            // names. With three or fewer, every name is listed.
            if (affectedByteList.Count > 3)
            {
                return $"There are {affectedByteList.Count} minerals that will use synthetic spectra for this system configuration (e.g {affectedByteList.Take(3).MakeHumanReadableList()})";
            }
            else
            {
                return "The following minerals will use synthetic spectra for this system configuration: " + affectedByteList.MakeHumanReadableList();
            }
        }
    }
}
