using System.Windows.Controls;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Interaction logic for PluginMainMenu.xaml
    /// </summary>
    public partial class PluginMainMenu : Menu
    {
        /// <summary>
        /// Menu whose items are defined in PluginMainMenu.xaml.
        /// </summary>
        public PluginMainMenu()
        {
            InitializeComponent();
        }
    }
}
