namespace MapsPlugin.XPS.Views
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for PluginMainMenu.xaml
    /// </summary>
    public partial class PluginMainMenu : Menu
    {
        /// <summary>
        /// Adds the plugin entry and the options menu to the menu bar.
        /// </summary>
        public PluginMainMenu()
        {
            InitializeComponent();
        }
    }
}
