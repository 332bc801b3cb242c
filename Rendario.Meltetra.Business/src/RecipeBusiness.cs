/*
 * Manages recipes and their rule sets in the database context, using the loaded RecipesList.Local
 * as the working list. Recipes are created, removed or deep-copied with AutoMapper, and the copy
 * gets a new name and, unless the default palette is in use, its own copy of the category palette.
 * Rule sets are linked to both their recipe and their mineral when created.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;

using AutoMapper;
using AutoMapper.Configuration;

using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Meltetra.Business.Factory;

namespace Rendario.Meltetra.Business
{
    public class RecipeBusiness :  AbstractBusiness
    {
        #region attributes
        private readonly IMeltetraBusiness _meltetraBusiness;

        #endregion

        public RecipeBusiness(IMeltetraDbContext context, IMeltetraBusiness meltetraBusiness) : base(context)
        {
            _meltetraBusiness = meltetraBusiness;
            // Loading fills RecipesList.Local, so GetAll returns the live tracked collection, not
            // a copy.
            Context.RecipesList.Load();
        }

        #region methods
        public ObservableCollection<Recipe> GetAll()
        {
            return Context.RecipesList.Local;
        }

        public Recipe CreateRecipe(string recipeName, Palette categoryPalette, ElementPalette elementPalette)
        {
            var r = new Recipe(recipeName, categoryPalette, elementPalette);

            // The value returned is the one Add hands back, which callers should use as the
            // tracked recipe.
            return Context.RecipesList.Add(r);
        }

        public void RemoveRecipe(Recipe recipe)
        {
            Context.RecipesList.Remove(recipe);
        }

        public static RuleSet CreateRuleSet(Recipe recipe, Mineral mineral)
        {
            var ruleset = new RuleSet(recipe, mineral)
            {
                TraceMineral = mineral.TraceMineral,
                LongAcquisition = false, //whether to run in LAL mode
                LongAcquisitionMinimumPhotons = null
            };
            ruleset.LongAcquisition = false;
            // The rule set is added to both collections, so it is reachable from the recipe and
            // from the mineral.
            recipe.RuleSets.Add(ruleset);
            mineral.ListRuleSets.Add(ruleset);
            return ruleset;
        }

        public void RemoveRuleSet(RuleSet ruleSet)
        {
            Context.RuleSetsList.Remove(ruleSet);
        }

        public Recipe DuplicateRecipe(Recipe recipe, string name)
        {
            var config = new MapperConfigurationExpression();

            Palette pal = _meltetraBusiness.CategoryPalette.GetDefault();

            // A recipe on the default category palette keeps sharing it; any other palette is
            // cloned so editing the copy leaves the source's palette alone.
            if (recipe.CategoryPalette != pal)
            {
                //clone the category palette
                config.CreateMap<Palette, Palette>()
                    .ForMember(p => p.Name, opts => opts.MapFrom(p => Guid.NewGuid().ToString()))
                    .ForMember(p => p.Guid, opts => opts.Ignore())
                    .ForMember(p => p.ColorsCategoriesList, opts => opts.UseDestinationValue());
                config.CreateMap<ColorPaletteCategoryAssociation, ColorPaletteCategoryAssociation>()
                    .ForMember(p => p.Guid, opts => opts.Ignore())
                    .ForMember(a => a.Palette, opts => opts.Ignore());

                var mapper = new MapperConfiguration(config).CreateMapper();
                pal = mapper.Map<Palette>(recipe.CategoryPalette);
            }

            // These maps go into the same configuration as any palette maps above, so a single
            // mapper copies the recipe and its rule sets together.
            config.CreateMap<Recipe, Recipe>()
                .ConstructUsing(r => new Recipe(name, pal, r.ElementPalette))
                .ForMember(r => r.Name, opts => opts.Ignore())
                .ForMember(r => r.CategoryPalette, opts => opts.Ignore())
                .ForMember(r => r.ElementPalette, opts => opts.Ignore())
                .ForMember(r => r.Guid, opts => opts.Ignore())
                .ForMember(r => r.RuleSets, opts => opts.UseDestinationValue());

            config.CreateMap<RuleSet, RuleSet>()
                .ForMember(r => r.Recipe, opts => opts.Ignore())
                .ForMember(r => r.Guid, opts => opts.Ignore());

            var m = new MapperConfiguration(config).CreateMapper().Map<Recipe>(recipe);
            return Context.RecipesList.Add(m);
        }
        #endregion
    }
}
