/*
 * View built on Plugins.Views.UserControlBase; the constructor's single step is
 * InitializeComponent, which creates the elements declared in the XAML.
 */
using UnifiedUI.Controls;
using System.Windows.Controls;

namespace Maps.Plugin.Phenom.Views
{
    /// <summary>
    /// Interaction logic for PhenomSettingsView.xaml
    /// </summary>
    public partial class PhenomSettingsView : Plugins.Views.UserControlBase
    {
        public PhenomSettingsView()
        {
            InitializeComponent();
        }
    }
}
