/*
 * Code-behind for the mineralogy plugin settings tab, a UserControl that only loads its
 * XAML-defined layout.
 */
using System.Windows.Controls;

namespace Maps.Mineralogy.Plugin.Controls.PluginSettingsTab
{
    /// <summary>
	/// Interaction logic for MineralogyPluginSettingTab.xaml
	/// </summary>
	public partial class MineralogyPluginSettingTab : UserControl
    {
        public MineralogyPluginSettingTab()
        {
            InitializeComponent();
        }
    }
}
