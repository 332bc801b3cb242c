/*
 * Holds the table names of the reference mineral database as string constants. Schema and query
 * code can then refer to each table through one shared name instead of repeating the literal. Most
 * constants spell the same text as their own name. A few differ, and those differences are noted
 * below.
 */
namespace Rendario.Applications.SelveLix.Database
{
    public class MELTETRADatabaseConstants
    {
        public const string MineralCategoriesTableName = "MineralCategories";
        public const string Mineral = "Mineral";
        public const string SolidSolutionTable = "SolidSolution";
        public const string MineralGrouping = "MineralGrouping";
        public const string Recipe = "Recipe";
        public const string MineralReferenceSpectra = "MineralReferenceSpectra";
        public const string MineralComponent = "MineralComponent";
        public const string ElementalVariation = "ElementalVariation";
        public const string Palette = "Palette";
        public const string MineralProperty = "MineralProperty";
        public const string SpectrumProperty = "SpectrumProperty";
        public const string Category = "Category";
        public const string GroupingLevel = "GroupingLevel";
        public const string PropertyDescriptor = "PropertyDescriptor";
        public const string ColorPaletteCategoryAssociation = "ColorPaletteCategoryAssociation";
        /// <summary>
        /// The constant's name and its value differ: code using it addresses the table
        /// RecipeMinerals, not RecipeMineralAssociation.
        /// </summary>
        public const string RecipeMineralAssociation = "RecipeMinerals";
        public const string RuleSetTable = "RuleSet";
        public const string ElementSymbol = "ElementSymbol";
        public const string ElementPalette = "ElementPalette";
        public const string TileSets = "TileSets";

        public const string SolidSolutionMinerals = "SolidSolutionMinerals";

        public const string SolidSolutionCompositionalRangeDefinition = "SolidSolutionCompositionalRangeDefinition";

        /// <summary>
        /// Resolves to the table RuleSetSolidSolutions, a name that matches neither the constant
        /// nor the SolidSolution table above.
        /// </summary>
        public const string SolidSolutionsRulesTable_LEGACY = "RuleSetSolidSolutions";
    }
}
