/*
 * Code-behind for the site status icon, whose content comes from XAML.
 */
using System.Windows.Controls;

namespace Plugin.Cryo.Views
{
    public partial class SiteIconControl : UserControl
    {
        public SiteIconControl()
        {
            InitializeComponent();
        }
    }
}
