/*
 * A named palette of category-to-colour associations, stored in the Palette table, with
 * TryGetColor to look up one category's colour. The constructor creates an empty list, and the
 * list property is get-only, so entries are changed in place without notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using System.Linq;
using Welteren.BasicTypes;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("Palette")]
    public class Palette : DataModelBase
    {
        public Palette()
        {
            ColorsCategoriesList = new List<ColorPaletteCategoryAssociation>();
        }

        private string _name;

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;

                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }


        public virtual List<ColorPaletteCategoryAssociation> ColorsCategoriesList { get; }

        public bool TryGetColor(Guid categoryGuid, out Color color)
        {
            // SingleOrDefault throws InvalidOperationException when two associations share a
            // category Guid. An association whose Category is null throws NullReferenceException
            // while the list is scanned.
            var colorPaletteCategoryAssociation = 
                ColorsCategoriesList.SingleOrDefault(cpa => cpa.Category.Guid == categoryGuid);

            if (colorPaletteCategoryAssociation == null)
            {
                // When nothing matches, color is set to Transparent and the method returns false.
                // Callers must check the result rather than the colour.
                color = Color.Transparent;
                return false;
            }

            color = colorPaletteCategoryAssociation.ColorAsColor;
            return true;
        }
    }
}
