/*
 * Exposes the current recipe names and an event for when that list changes.
 */
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IRecipeService
    {
        List<string> RecipeNames { get; }
        event EventHandler RecipeNamesChanged;
    }
}
