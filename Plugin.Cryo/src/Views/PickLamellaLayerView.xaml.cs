using System.Windows.Controls;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Interaction logic for PickLamellaLayerView.xaml
    /// </summary>
    public partial class PickLamellaLayerView : UserControl
    {
        /// <summary>
        /// Loads the layout defined in PickLamellaLayerView.xaml.
        /// </summary>
        public PickLamellaLayerView()
        {
            InitializeComponent();
        }
    }
}
