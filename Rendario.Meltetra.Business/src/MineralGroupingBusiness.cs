/*
 * Keeps the Dana classification tree of categories in step with the flat Position order of
 * minerals. Categories at a level are listed in the order their minerals first appear by Position,
 * so reordering minerals reorders categories. Creating a variety inserts its mineral into that
 * order and shifts the minerals after it. Removing a variety or moving a category renumbers
 * Position values in place on the loaded entities. Lookups query the context's local cache, which
 * the constructor fills with the grouping and category sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Meltetra.Business.Enums;
using Rendario.Meltetra.Business.Factory;
using Rendario.Meltetra.Exceptions;
using System.Data.Entity;
using Rendario.Applications.SelveLix.BasicTypes;

namespace Rendario.Meltetra.Business
{
    public class MineralGroupingBusiness : AbstractBusiness, IMineralGroupingBusiness
    {
        private readonly IMeltetraBusiness _meltetraBusiness;
        
        internal MineralGroupingBusiness(IMeltetraDbContext context, IMeltetraBusiness meltetraBusiness)
            : base(context)
        {
            _meltetraBusiness = meltetraBusiness;
            // Every lookup below queries Local, which stays empty without these loads.
            Context.MineralGroupingsList.Load();
            Context.CategoriesList.Load();
        }

        public List<Category> GetAllDanaClasses()
        {
            // Takes every top-level (Order 0) category of the grouping named "Dana
            // classification", including classes that no mineral uses.
            var danaClasses =
                Context.MineralGroupingsList.Local.FirstOrDefault(x => x.Name == "Dana classification")
                    .GroupingLevels.FirstOrDefault(x => x.Order == 0)
                    .Categories
                    .ToList();
            var visibleClasses = GetDisplayDanaClasses();
            // Classes used by minerals come first, in display order, followed by the unused ones;
            // Except also drops duplicates among those.
            return visibleClasses.Concat(danaClasses.Except(visibleClasses)).ToList();
        }

        public List<Category> GetDisplayDanaClasses()
        {
            return GetDanaLevelOrderedByPosition(0);
        }

        public List<Category> GetDisplayDanaGroups()
        {
            return GetDanaLevelOrderedByPosition(1);
        }

        public List<Category> GetDisplayDanaMinerals()
        {
            return GetDanaLevelOrderedByPosition(2);
        }

        public List<Category> GetDisplayDanaVarieties()
        {
            return GetDanaLevelOrderedByPosition(3);
        }

        /// <summary>
        /// Maps each mineral, in ascending Position, to its category at the given level; Distinct
        /// keeps each category's first occurrence, so categories follow their first mineral.
        /// Example: minerals at positions 0, 1 and 2 in classes A, A and B give [A, B].
        /// </summary>
        public List<Category> GetDanaLevelOrderedByPosition(int orderLevel)
        {
            var minerals =
                _meltetraBusiness.Mineral.GetAll()
                    .OrderBy(vm => vm.Position)
                    .ToList();

            // Single throws if no level, or more than one level, has this Order.
            var groupingLevel = GetGroupingLevels().Single(lvl => lvl.Order == orderLevel);
            return
                minerals.Select(m => m.GetCategory(groupingLevel))
                .Distinct()
                .ToList();
        }

        public List<GroupingLevel> GetGroupingLevels()
        {
            var danaGroup =
                Context.MineralGroupingsList.Local.FirstOrDefault(x => x.Name == "Dana classification");

            return danaGroup.GroupingLevels;
        }

        /// <summary>
        /// Creates a new dana category
        /// </summary>
        /// <param name="name">The category name</param>
        /// <param name="level">the level of this category</param>
        /// <param name="parentCategory">the parent category, can be null for Classes</param>
        /// <param name="color">the associated color</param>
        /// <returns></returns>
        public Category CreateDanaCategory(string name, CategoryTypeEnum level, Category parentCategory, System.Windows.Media.Color color)
        {
            // The enum value is cast to int and matched against GroupingLevel.Order.
            var groupingLevel = GetGroupingLevels().Single(lvl => lvl.Order == (int)level);
            return CreateDanaCategory(name, groupingLevel, parentCategory, color);
        }

        public Category CreateDanaCategory(string name, GroupingLevel level, Category parentCategory, System.Windows.Media.Color color)
        {
            // Null, empty and whitespace-only names raise InvalidOperationException before
            // anything is built.
            ThrowIfCategoryNameIsNullOrEmpty(name);

            var newCategory = new Category(name, parentCategory, level);

            var defaultPalette = _meltetraBusiness.CategoryPalette.GetDefault();
            // The new category gets one color entry, tied to the default palette, with the color
            // stored in its string form.
            var colorPalette = new ColorPaletteCategoryAssociation
            {
                Palette = defaultPalette,
                Category = newCategory,
                Color = color.ToString()
            };
            newCategory.ColorsPalettesList.Add(colorPalette);

            return newCategory;
        }

        /// <summary>
        /// Creates a new dana category in the variety level
        /// </summary>
        /// <param name="name">the variety name.</param>
        /// <param name="varietyLevel">the variety grouping level.</param>
        /// <param name="parentCategory">the parent category.</param>
        /// <param name="color">the variety color.</param>
        /// <param name="mineral">the mineral.</param>
        /// <returns></returns>
        public Category CreateDanaVariety(string name, GroupingLevel varietyLevel, Category parentCategory,
            System.Windows.Media.Color color, Mineral mineral)
        {
            var variety = CreateDanaCategory(name, varietyLevel, parentCategory, color);

            // Find out where to insert the new category:
            // after the last mineral of the closest parent category that holds minerals.
            var parent = variety.CategoryParent;
            IEnumerable<Mineral> minForGroup;
            // Climbs one ancestor per pass until a category holding minerals is found; a null
            // parent stands for the whole mineral list.
            do
            {
                minForGroup = parent == null ? _meltetraBusiness.Mineral.GetAll() : parent.GetAllMinerals();
                if (parent != null)
                    parent = parent.CategoryParent;
            } while (minForGroup.Count() == 0);

            // Example: if the nearest group's minerals sit at positions 4, 5 and 6, the new
            // mineral goes to 7 and every mineral from 7 upward shifts by one.
            int indexToInsert = minForGroup.Max(m => m.Position);
            variety.Minerals.Add(mineral); // Before InsertToIndex, otherwise minerals will be updated twice
            InsertToIndex(variety, indexToInsert + 1); // Last position of the group + 1, to be inserted at the end

            return variety;
        }

        public Category CreateDanaVariety(string name, CategoryTypeEnum varietyLevel, Category parentCategory,
            System.Windows.Media.Color color, Mineral mineral)
        {
            var groupingLevel = GetGroupingLevels().Single(lvl => lvl.Order == (int)varietyLevel);
            return CreateDanaVariety(name, groupingLevel, parentCategory, color, mineral);
        }

        public void RemoveDanaVariety(Mineral mineral)
        {
            var variety = mineral.DanaVarietyCategory;
            // Positions are left untouched when the mineral has no variety.
            if (variety == null)
                return;

            // Moved the following minerals up of one index so that they keep their dana classification
            foreach (var gr in _meltetraBusiness.Mineral.GetAll().Where(m => m.Position > mineral.Position))
            {
                // Example: for a mineral at position 3, positions 4 and 5 become 3 and 4; the
                // given mineral's own Position is not changed here.
                gr.Position -= 1;
            }

            Context.CategoriesList.Remove(variety); // All Minerals and ColorsPalettes reference are deleted with the category
        }

        public bool DanaVarietyNameAlreadyExists(string danaName)
        {
            // Order 3 is the variety level; only varieties reached through minerals are checked,
            // and names match case-insensitively.
            var varietyLevel = GetGroupingLevels().Single(lvl => lvl.Order == 3);
            var existingDanaVarieties =
                _meltetraBusiness.Mineral.GetAll().Select(mineral => mineral.GetCategory(varietyLevel));
            return existingDanaVarieties.Any(category => category.Name.Equals(danaName, StringComparison.OrdinalIgnoreCase));
        }

        public bool DanaNameAlreadyExists(string danaName, Category parentCategory)
        {
            return GetDanaCategory(danaName, parentCategory) != null;
        }

        public Category GetDanaCategory(string danaName, Category parentCategory)
        {
            // At the root the search covers every class, used or not; otherwise it covers only the
            // parent's direct subcategories. Names compare case-insensitively, and the first match
            // or null is returned.
            return (parentCategory == null ? GetAllDanaClasses() : parentCategory.SubCategories)
                        .FirstOrDefault(
                            cat =>
                                cat.Name.ToLowerInvariant() ==
                                danaName.ToLowerInvariant());
        }

        public Category GetOrCreateCategory(string categoryName, CategoryTypeEnum categoryType, Category parentCategory,
            System.Windows.Media.Color color)
        {
            // An existing category with that name under the same parent is reused, so repeated
            // calls don't create duplicates.
            var category = GetDanaCategory(categoryName, parentCategory);
            if (category != null)
            {
                return category;
            }
            return CreateDanaCategory(categoryName, categoryType, parentCategory, color);
        }

        /// <summary>
        /// Move the source category, and all its minerals, before or after the destination category, and its minerals.
        /// </summary>
        /// <param name="categorySource">The source category to move.</param>
        /// <param name="categoryDestination">The destination category.</param>
        /// <param name="moveBeforeDestination">True to move before the destination category. False to move after.</param>
        public void MoveToIndex(Category categorySource, Category categoryDestination, bool moveBeforeDestination)
        {
            if (categorySource == categoryDestination)
                return;

            // Both categories must hold at least one mineral, because First and Last are read from
            // these sorted lists.
            List<Mineral> origin =
                categorySource.GetAllMinerals().OrderBy(m => m.Position)
                    .ToList();
            List<Mineral> destination =
                categoryDestination.GetAllMinerals().OrderBy(m => m.Position)
                    .ToList();

            // The range [startIndex, endIndex] runs from the source to the chosen edge of the
            // destination. Example moving up: with the destination at 2 and 3 and the source at 5
            // and 6, moving before gives 2 to 6.
            int startIndex, endIndex;
            if (origin.First().Position > destination.First().Position)
            {
                // Move up
                if (moveBeforeDestination)
                    startIndex = destination.First().Position;
                else
                    startIndex = destination.Last().Position + 1;
                endIndex = origin.Last().Position;
            }
            else
            {
                // Move down
                startIndex = origin.First().Position;
                if (moveBeforeDestination)
                    endIndex = destination.First().Position - 1;
                else
                    endIndex = destination.Last().Position;
            }

            // Check if move inside same category.
            var minerals = _meltetraBusiness.Mineral.GetAll().OrderBy(vm => vm.Position).ToList();
            if (categorySource.CategoryParent != null)
            {
                // Every mineral in the range must belong to the source's parent, so a category
                // can't leave its parent; the exception comes before any Position changes.
                for (int index = startIndex; index < endIndex + 1; index++)
                {
                    if (minerals[index].GetCategory(categorySource.CategoryParent.Level) != categorySource.CategoryParent)
                    {
                        throw new MeltetraException("Trying to move a category outside of its parent category");
                    }
                }
            }

            int indexMove = origin.First().Position > destination.First().Position ? 1 : -1;
            // sizeMove counts the non-source minerals in the range. In the example, |6 - 2| + 1 -
            // 2 = 3, so the source goes from 5 and 6 to 2 and 3, and the others go from 2, 3 and 4
            // to 4, 5 and 6. A move down uses indexMove -1, so the same formula works in reverse.
            int sizeMove = Math.Abs(endIndex - startIndex) + 1 - origin.Count;
            for (int index = startIndex; index < endIndex + 1; index++)
            {
                if (origin.Contains(minerals[index]))
                {
                    // Move up / down
                    minerals[index].Position -= indexMove * sizeMove; // Depend where we move
                }
                else
                {
                    // Move down / up
                    minerals[index].Position += indexMove * origin.Count();
                }
            }
        }

        private void InsertToIndex(Category variety, int index)
        {
            // Opens a slot by shifting every mineral at or after index by one; the variety must
            // hold exactly one mineral, or Single throws.
            foreach (var gr in _meltetraBusiness.Mineral.GetAll().Where(m => m.Position >= index))
            {
                gr.Position += 1;
            }

            variety.Minerals.Single().Position = index;
        }

        private void ThrowIfCategoryNameIsNullOrEmpty(string categoryName)
        {
            if (String.IsNullOrWhiteSpace(categoryName))
                throw new InvalidOperationException("Category name cannot be empty.");
        }
    }
}
