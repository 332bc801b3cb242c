/*
 * A solid solution with a string name and a typed name, its end-member mineral ids, a global trace
 * flag and a trace check for each recipe.
 */
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using System;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public interface ISolidSolution
    {
        Guid Id { get; }
        string Name { get; }
        SolidSolutionName NameTypeSafe { get; }
        IReadOnlyList<MineralId> EndMembers { get; }
        bool TraceMineral { get; }
        bool IsTraceMineralForRecipe(RecipeId recipeId);
    }
}
