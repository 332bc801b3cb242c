using Maps.Plugins.Views;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Interaction logic for CryoLayerControl.xaml
    /// </summary>
    public partial class CryoLayerControl : UserControlBase
    {
        /// <summary>
        /// Loads the layout defined in CryoLayerControl.xaml.
        /// </summary>
        public CryoLayerControl()
        {
            InitializeComponent();
        }
    }
}
