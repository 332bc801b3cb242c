/*
 * Pairs a recipe with its rule sets. The list reference is stored as given, so later changes to it
 * show through, and default(RecipeData) has both properties null.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public struct RecipeData
    {
        public RecipeData(Recipe recipe, List<IRuleSet> ruleSets)
        {
            this.Recipe = recipe;
            this.RuleSets = ruleSets;
        }

        public Recipe Recipe { get; }

        public List<IRuleSet> RuleSets { get; }
    }
}
