/*
 * Describes one element's concentrations for display, together with its colour and a gradient
 * colour. The name and the concentrations are fixed at construction. Only the two colours can
 * change, and a change to either raises PropertyChanged so bound views refresh.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Elements
{
    public class ElementConcentrationDefinition : IElementConcentrationDefinition, INotifyPropertyChanged
    {
        private Color elementColor;
        private Color gradientColor;

        public ElementConcentrationDefinition(ElementDefinition element, Color gradientColor, double tileConcetrnation, double gradientConcentration, double? tileSetConcentration = null)
        {
            // The atomic number is cast to the Element enum and turned into the member's name; a
            // number with no matching member gives its digits instead.
            this.ElementName = ((Element)element.AtomicNumber).ToString();
            this.ElementColor = element.Color;
            this.GradientColor = gradientColor;
            this.TileConcentration = tileConcetrnation;
            // When no tile-set concentration is passed, the tile concentration is used, so both
            // properties read the same value.
            this.TileSetConcentration = tileSetConcentration ?? tileConcetrnation;
            this.GradientConcentration = gradientConcentration;
        }

        public Color ElementColor
        {
            get { return elementColor; }
            set
            {
                // Assigning a colour equal to the current one raises no event.
                if (elementColor != value)
                {
                    elementColor = value;
                    OnPropertyChanged(nameof(ElementColor));
                }
            }
        }
        public Color GradientColor
        {
            get { return gradientColor; }
            set
            {
                if (gradientColor != value)
                {
                    gradientColor = value;
                    OnPropertyChanged(nameof(GradientColor));
                }
            }
        }

        public string ElementName { get; }
        public double TileConcentration { get; }
        public double TileSetConcentration { get; }
        public double GradientConcentration { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
{
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
