/*
 * Code-behind for the Nanomin recipe view; its constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.NanominRecipe
{
    /// <summary>
    /// Interaction logic for NanominRecipeView.xaml
    /// </summary>
    public partial class NanominRecipeView : UserControl
    {
        public NanominRecipeView()
        {
            InitializeComponent();
        }
    }
}
