/*
 * Links one Category to one Palette with a colour, as a row of the ColorPaletteCategoryAssociation
 * table. Only the Color string is stored. ColorAsWpfColor parses it into the common Color type,
 * and ColorAsColor converts that further into System.Drawing.Color. Setting either computed
 * property converts the value down to a hex string and stores it through Color, so all three views
 * read the same data. Each layer raises notifications for the others. PaletteId and CategoryId map
 * to the Palette_Id and Category_Id columns and serve as the foreign keys of the Palette and
 * Category navigations.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.BasicTypes.Extensions;
using Welteren.Utils.Common.ColorHelpers;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("ColorPaletteCategoryAssociation")]
    public class ColorPaletteCategoryAssociation : DataModelValidationBase
    {
        [NotMapped]
        public System.Drawing.Color ColorAsColor
        {
            // Each read parses the stored string and converts it twice. Nothing is cached.
            get => ColorAsWpfColor.ToWinformsColor();
            set
            {
                // System.Drawing.Color equality also compares the colour's name. For example,
                // Color.Red is not equal to Color.FromArgb(255, 0, 0), so a named colour with
                // unchanged ARGB still passes this check. The string then stays the same, and
                // Color's setter returns early.
                if (ColorAsColor == value)
                {
                    return;
                }

                var color = ColorExtensions.FromWinformsColorToCommon(value);

                // This assignment already raises ColorAsColor inside ColorAsWpfColor's setter, and
                // the next line raises it again, so listeners can receive it more than once per
                // set.
                ColorAsWpfColor = color;

                RaisePropertyChanged(nameof(ColorAsColor));
            }
        }

        [NotMapped]
        public Color ColorAsWpfColor
        {
            get
            {
                var color = Color;

                if (color == null)
                {
                    // A missing string is read as new Color(0, 0, 0, 255) rather than null, so
                    // callers always get a colour.
                    return new Color(0, 0, 0, 255);
                }

                return color.GetCommonColor();
            }
            set
            {
                if (Equals(ColorAsWpfColor, value))
                {
                    return;
                }

                // The colour is stored in the format that ToHexString produces, and GetCommonColor
                // must be able to parse that format back on the next read.
                var color = value.ToHexString();

                Color = color;

                RaisePropertyChanged(nameof(ColorAsColor));
                RaisePropertyChanged(nameof(ColorAsWpfColor));
            }
        }

        private string _color;

        public virtual string Color
        {
            get => _color;
            set
            {
                // The comparison is ordinal, so hex strings that differ only in letter case count
                // as a change.
                if (string.Equals(_color, value, StringComparison.Ordinal))
                {
                    return;
                }

                _color = value;

                // Notifications for the derived properties fire before the one for Color itself.
                RaisePropertyChanged(nameof(ColorAsWpfColor));
                RaisePropertyChanged(nameof(ColorAsColor));

                RaisePropertyChanged(nameof(Color));
            }
        }

        private Guid _paletteId;

        /// <summary>
        /// Stored in the Palette_Id column. The ForeignKey attribute on Palette names this property
        /// as the key of the navigation.
        /// </summary>
        [Column("Palette_Id")]
        public virtual Guid PaletteId
        {
            get => _paletteId;
            set
            {
                if (_paletteId == value)
                {
                    return;
                }

                _paletteId = value;

                RaisePropertyChanged(nameof(PaletteId));
            }
        }

        private Palette _palette;

        [ForeignKey("PaletteId")]
        public virtual Palette Palette
        {
            get => _palette;
            set
            {
                // The static Equals is null-safe and uses the entity's own Equals, so reassigning
                // the same object raises nothing.
                if (Equals(_palette, value))
                {
                    return;
                }

                _palette = value;

                RaisePropertyChanged(nameof(Palette));
            }
        }

        private Guid _categoryId;

        /// <summary>
        /// Stored in the Category_Id column. The Category navigation points at this key, the same
        /// way Palette uses PaletteId.
        /// </summary>
        [Column("Category_Id")]
        public virtual Guid CategoryId
        {
            get => _categoryId;
            set
            {
                if (_categoryId == value)
                {
                    return;
                }

                _categoryId = value;

                RaisePropertyChanged(nameof(CategoryId));
            }
        }

        private Category _category;

        [ForeignKey("CategoryId")]
        public virtual Category Category
        {
            get => _category;
            set
            {
                if (Equals(_category, value))
                {
                    return;
                }

                _category = value;

                RaisePropertyChanged(nameof(Category));
            }
        }
    }
}
