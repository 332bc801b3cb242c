/*
 * A named palette that holds a list of ElementColour entries. Both constructors create an empty
 * list, so ElementColours is never null after construction. The list property is get-only, so the
 * list itself is never replaced, but adding or removing entries raises no notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using Rendario.Applications.SelveLix.BasicTypes.Models.Colour;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("ElementPalette")]
    public class ElementPalette : DataModelBase
    {
        public ElementPalette(string name)
        {
            Name = name;

            ElementColours = new List<ElementColour>();
        }

        /// <summary>
        /// Obsolete parameterless constructor. Name stays null until something sets it through the
        /// protected setter.
        /// </summary>
        [Obsolete]
        public ElementPalette()
        {
            ElementColours = new List<ElementColour>();
        }

        string _name;

        public virtual string Name
        {
            get => _name;
            protected set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;

                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        public virtual List<ElementColour> ElementColours { get; }
    }
}
