/*
 * Code-behind for the site edit view; its content comes from XAML.
 */
using Maps.Plugins.Views;

namespace Plugin.Cryo.Views
{
  public partial class SiteControl : UserControlBase
    {
        public SiteControl()
        {
            InitializeComponent();
        }
    }
}
