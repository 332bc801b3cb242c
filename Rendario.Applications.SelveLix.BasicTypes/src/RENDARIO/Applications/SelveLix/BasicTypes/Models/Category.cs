/*
 * Models one node in a tree of mineral categories. Each Category has a parent link, child
 * categories, minerals, solid solutions and colour associations per palette, and belongs to a
 * GroupingLevel. The naming constructor adds the new category to its parent's SubCategories and to
 * its level's Categories, and derives a dotted two-digit CategoryId from them. FullName,
 * GetAllMinerals and GetTopLevelCategory walk these links recursively. Setters skip equal values
 * and raise change notifications, including for the derived read-only properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models.Validation;
using Welteren.Utils.Common.ColorHelpers;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    /// <summary>
    /// Represents a categorisation of a mineral. This could be classic Dana Classification group,
    /// or geochemical group/etc.
    /// </summary>
    [Table("Category")]
    public class Category : DataModelValidationBase
    {
        private string _categoryId;
        private string _name;
        private Category _categoryParent;
        private List<Category> _subCategories;
        private List<Mineral> _minerals;
        private GroupingLevel _level;
        private List<ColorPaletteCategoryAssociation> _colorsPalettesList;
        private List<SolidSolution> _solidSolutions;

        /// <summary>
        /// Creates every list up front, so the other constructor can add to its parent's and
        /// level's lists at once.
        /// </summary>
        public Category()
        {
            _subCategories = new List<Category>();
            _minerals = new List<Mineral>();
            _colorsPalettesList = new List<ColorPaletteCategoryAssociation>();
            _solidSolutions = new List<SolidSolution>();
        }

        /// <summary>
        /// Links the new category into its parent's SubCategories and its level's Categories, and
        /// assigns an identifier built from them.
        /// </summary>
        public Category(string name, Category parent, GroupingLevel level)
            : this()
        {
            Name = name;
            CategoryParent = parent;
            Level = level;

            if (CategoryParent != null)
            {
                // The parent's CategoryId becomes the prefix of this one.
                CategoryParent.SubCategories.Add(this);
                // Category IDs are '01.00.00.00' where '01' is the mineral class (General or Porosity)
                // '.10' is a in MineralGrouping #1 'Classic Mineral/Porosty/etc classification', '.10' an order of children
                // so on and so forth
                CategoryId = string.Format("{0}.{1:00}", CategoryParent.CategoryId, parent.SubCategories.Count + 1);
            }
            else
            {
                // A root category's ID is its position in its level, zero-padded to two digits. It
                // is counted before this category is added to the level below, so a level that
                // already holds 2 categories gives "03".
                CategoryId = $"{Level.Categories.Count + 1:00}";
            }

            if (level != null)
            {
                level.Categories.Add(this);
            }
        }

        public string CategoryId
        {
            get => _categoryId;
            set
            {
                // The ordinal comparison makes an identical value a no-op. IsBuiltIn is also
                // notified because it reads the CategoryId prefix.
                if (string.Equals(_categoryId, value, StringComparison.Ordinal))
                    return;
                _categoryId = value;
                RaisePropertyChanged(nameof(IsBuiltIn));
                RaisePropertyChanged(nameof(CategoryId));
            }
        }

        [Required(ErrorMessage = "Name is required")]
        [CustomValidation(typeof(Category), "NameValidation")]
        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                    return;
                _name = value;
                // FullName is built from Name and the parent, so bindings to it are refreshed here
                // and in the CategoryParent setter.
                RaisePropertyChanged(nameof(FullName));
                RaisePropertyChanged(nameof(Name));
            }
        }

        public virtual Category CategoryParent
        {
            get => _categoryParent;
            set
            {
                if (Equals(_categoryParent, value)) return;
                _categoryParent = value;
                RaisePropertyChanged(nameof(FullName));
                RaisePropertyChanged(nameof(CategoryParent));
            }
        }

        /// <summary>
        /// These are get-only lists, so membership changes by mutating the returned list, as the
        /// constructor does.
        /// </summary>
        public virtual List<Category> SubCategories => _subCategories;

        public virtual List<Mineral> Minerals => _minerals;

        public virtual GroupingLevel Level
        {
            get => _level;
            set
            {
                if (Equals(_level, value)) return;
                _level = value;
                RaisePropertyChanged(nameof(Level));
            }
        }

        public virtual List<ColorPaletteCategoryAssociation> ColorsPalettesList => _colorsPalettesList;

        public virtual List<SolidSolution> SolidSolutionsList => _solidSolutions;

        [NotMapped]
        public string FullName
        {
            get
            {
                // Recurses up the parent chain and joins the names with " | ", so "Feldspars"
                // under the root "Silicates" reads "Silicates | Feldspars".
                if (CategoryParent != null)
                    return $"{CategoryParent.FullName} | {Name}";
                return Name;
            }
        }

        [NotMapped]
        public bool IsBuiltIn
        {
            get
            {
                // A category is built in if its inherited Guid is in BuiltInCategoryGuids or its
                // CategoryId begins with "00".
                return BuiltInCategoryGuids.Contains(Guid) || CategoryId.StartsWith("00");
            }
        }

        public static string NameErrorMessage
        {
            get
            {
                string errorString =
                    string.Format("A {0} name can't contain any of the following characters:\n \\ / : * ? \" < > |",
                        nameof(Category));
                return errorString;
            }
        }

        public IEnumerable<Mineral> GetAllMinerals()
        {
            // Iterating across all of the possible child categories.
            if (SubCategories.Count > 0)
                return SubCategories.SelectMany(s => s.GetAllMinerals());

            return Minerals;
        }

        public void ChangeParent(Category newParentCategory)
        {
            throw new Exception("Impelemnt feature");
        }

        public Category GetTopLevelCategory()
        {
            // Follows CategoryParent until it reaches a category with no parent.
            if (CategoryParent != null)
                return CategoryParent.GetTopLevelCategory();

            return this;
        }

        /// <summary>
        /// The built in categories that shouldn't be modified.
        /// </summary>
        public static readonly Guid[] BuiltInCategoryGuids = new[]
        {
            BusinessConstants.PorosityCategoryClassId,
            BusinessConstants.PorosityCategoryGroupId,
            BusinessConstants.PorosityCategoryMineralId,
            BusinessConstants.PorosityCategoryMineralVarietyId,
            BusinessConstants.BackgroundCategoryClassId
        };

        public static ValidationResult NameValidation(string name, ValidationContext context)
        {
            // Called by the CustomValidation attribute on Name. A rejection is tied to the
            // validated member through context.MemberName.
            if (!NameValidator.NameIsOkay(name))
                return new ValidationResult(NameErrorMessage.Replace("\\n", Environment.NewLine), new[] { context.MemberName });
            return ValidationResult.Success;
        }

        public Color GetColor(Palette palette)
        {
            // An empty list throws MissingFieldException. If several associations match the
            // palette, SingleOrDefault throws; if none match, NotImplementedException is thrown.
            if (!this.ColorsPalettesList.Any())
                throw new MissingFieldException("Trying to obtain a colour palette that doesn't exist");

            var colorPalette =
                this.ColorsPalettesList.SingleOrDefault(cp => cp.Palette == palette);

            if (colorPalette == null)
                throw new NotImplementedException("Support of non-default palette is not supported yet.");

            return colorPalette.ColorAsWpfColor;
        }

        public void SetColor(Palette palette, Color color)
        {
            // Changes the colour on the existing association in place and creates none, so an
            // unknown palette throws NotImplementedException.
            var colorPalette =
                this.ColorsPalettesList.SingleOrDefault(cp => cp.Palette == palette);

            if (colorPalette == null)
                throw new NotImplementedException("Support of non-default palette is not supported yet.");

            colorPalette.ColorAsWpfColor = color;
        }
    }
}
