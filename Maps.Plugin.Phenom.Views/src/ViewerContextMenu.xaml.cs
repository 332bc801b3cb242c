/*
 * Derives from Menu and loads its viewer menu items from XAML in the constructor, with no logic in
 * code.
 */
using System.Windows;
using System.Windows.Controls;
using Maps.Plugin.Phenom.ViewModels;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaction logic for ViewerContextMenu.xaml
    /// </summary>
    public partial class ViewerContextMenu : Menu
    {
        public ViewerContextMenu()
        {
            InitializeComponent();
        }
    }
}
