/*
 * Observable entry for one element. It has editable element and gradient colors, plus a read-only
 * name and concentrations for the tile, the tile set and the gradient.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IElementConcentrationDefinition : INotifyPropertyChanged
    {
        Color ElementColor { get; set; }
        Color GradientColor { get; set; }
        string ElementName { get; }
        double TileConcentration { get; }
        double TileSetConcentration { get; }
        double GradientConcentration { get; }

    }
}
