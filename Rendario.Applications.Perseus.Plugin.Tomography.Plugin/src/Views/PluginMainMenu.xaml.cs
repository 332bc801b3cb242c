/*
 * Code-behind of the plugin's menu-bar menu, which loads its XAML.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Views
{
    public partial class PluginMainMenu : Menu
    {
        public PluginMainMenu()
        {
            InitializeComponent();
        }
    }
}
