/*
 * Hosts the tile set editing controls declared in its XAML. The constructor only loads that markup
 * through InitializeComponent and adds no other behavior.
 */
using Maps.Plugin.Phenom.ViewModels;
using Maps.Plugin.Phenom.Views.Behaviors;
using Maps.Plugin.Phenom.Views.Converters;
using Maps.Plugins.Commands;
using Maps.Plugins.Views;
using System.Windows;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaction logic for TileSetEditControl.xaml
    /// </summary>
    public partial class TileSetEditControl : UserControlBase
    {
        public TileSetEditControl()
        {
            this.InitializeComponent();


        }

    }
}
