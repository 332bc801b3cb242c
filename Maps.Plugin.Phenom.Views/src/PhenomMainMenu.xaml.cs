/*
 * Menu subclass with no code beyond a constructor that builds the XAML-declared menu structure.
 */
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaktionslogik für PhenomMainMenu.xaml
    /// </summary>
    public partial class PhenomMainMenu : Menu
    {
        public PhenomMainMenu()
        {
            InitializeComponent();
        }
    }
}
