/*
 * Code-behind for a control derived from Plugins.Views.UserControlBase whose constructor only
 * builds its XAML-defined content by calling InitializeComponent.
 */
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaktionslogik für AdvancedAcquisitionSettingsView.xaml
    /// </summary>
    public partial class AdvancedAcquisitionSettingsView : Plugins.Views.UserControlBase
    {
        public AdvancedAcquisitionSettingsView()
        {
            InitializeComponent();
        }
    }

}
