/*
 * An entity holding a display colour for one element within an element palette. Its composite key
 * is the palette id followed by the atomic number. Colour is not stored directly: it is converted
 * to and from a required string column on each access.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.BasicTypes.Extensions;
using Welteren.Utils.Common.ColorHelpers;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Colour
{
    [Table("ElementColours")]
    public class ElementColour
    {
        public ElementColour(int atomicNumber, Color colour)
        {
            AtomicNumber = atomicNumber;
            Colour = colour;
        }
		
		[Obsolete]
        public ElementColour()
        {
        }

        [Key, Column(Order = 0)]
        public virtual Guid ElementPalette_Id { get; protected set; }

        [ForeignKey(nameof(ElementPalette_Id))]
        public virtual ElementPalette ElementPalette { get; protected set; }


        /// <summary>
        /// DatabaseGeneratedOption.None makes the caller supply the atomic number; the database
        /// does not generate it.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public virtual int AtomicNumber { get; protected set; }

        [NotMapped]
        public Color Colour
        {
            // ColourString is the only persisted form: each read parses it with GetCommonColor,
            // and each write rewrites it with the "#RGB" format.
            get => ColourString.GetCommonColor();
            set => ColourString = value.ToString("#RGB");
        }

        [Column("Colour"), Required]
        protected virtual string ColourString { get; set; }

        [Column, Required]
        public virtual bool DefaultChecked { get; set; }

        [Column, Required]
        public virtual int SortOrder { get; set; }
    }
}
