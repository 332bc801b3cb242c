/*
 * Maps keys of type T to colour strings and keeps two fallback colour strings, one for
 * unclassified items and one for unmeasured items. Each setter skips equal values and raises
 * PropertyChanged through DataModelBase.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public class ColourPalette<T> : DataModelBase
    {
        private Dictionary<T, string> _palette;

        public Dictionary<T, string> Palette
        {
            get => _palette;
            set
            {
                // Dictionary does not override Equals, so this compares references. A new
                // dictionary with identical content still counts as a change. Adding or removing
                // entries in the current dictionary raises nothing.
                if (Equals(Palette, value))
                {
                    return;
                }

                _palette = value;

                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Palette)));
            }
        }

        private string _unclassifiedColour;

        public string UnclassifiedColour
        {
            get => _unclassifiedColour;
            set
            {
                // String == compares by ordinal value, so only a different text or a switch
                // between null and a value raises PropertyChanged.
                if (_unclassifiedColour == value)
                {
                    return;
                }

                _unclassifiedColour = value;

                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(UnclassifiedColour)));
            }
        }

        private string _unmeasuredColour;

        public string UnmeasuredColour
        {
            get => _unmeasuredColour;
            set
            {
                if (_unmeasuredColour == value)
                {
                    return;
                }

                _unmeasuredColour = value;

                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(UnmeasuredColour)));
            }
        }
    }
}
